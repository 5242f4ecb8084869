/*
 * Saves a player's name, score and coordinates into a SavableData tree and loads them back into a
 * fresh player. The coordinates sit in a child SavableData stored under "position", so loading
 * reaches them through two chained GetValue calls. Main does one such round trip and prints both
 * players, the top-level keys, and a fallback for a key that was never written.
 */
using System;
using Utility.Savable;

namespace Example
{
    // 게임 스크립트처럼 ISavable을 구현하는 플레이어
    public class Player : ISavable
    {
        public string Name;
        public int Score;
        public float X;
        public float Y;

        public string SavableKey()
        {
            return nameof(Player);
        }

        public SavableData GetSavableData()
        {
            var position = new SavableData();
            position.AddData("x", X);
            position.AddData("y", Y);

            var data = new SavableData();
            data.AddData("name", Name);
            data.AddData("score", Score);
            data.AddData("position", position);
            return data;
        }

        public void SetSavableData(SavableData data)
        {
            Name = data.GetValue<string>("name");
            Score = data.GetValue<int>("score");
            // The untyped GetValue returns the nested SavableData, and a missing key still gives
            // an object that can be chained on.
            X = data.GetValue("position").GetValue<float>("x");
            Y = data.GetValue("position").GetValue<float>("y");
        }

        public override string ToString()
        {
            return $"{Name}, score {Score}, position ({X}, {Y})";
        }
    }

    public static class Program
    {
        public static void Main()
        {
            var saved = new Player { Name = "Hero", Score = 42, X = 1.5f, Y = -3f };
            SavableData data = saved.GetSavableData();

            var restored = new Player();
            restored.SetSavableData(data);

            Console.WriteLine($"saved:    {saved}");
            Console.WriteLine($"restored: {restored}");
            // Keys come back in insertion order, so this prints name, score, position.
            Console.WriteLine($"keys:     {string.Join(", ", data.GetChildrenKeys())}");
            // "level" was never added, so the supplied 1 is returned.
            Console.WriteLine($"level (never saved, default 1): {data.GetValue("level", 1)}");
        }
    }
}
