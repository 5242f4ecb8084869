namespace Utility.Savable
{
    /// <summary>
    /// GetSavableData output should be accepted by SetSavableData to restore the same state.
    /// </summary>
    public interface ISavable
    {
        [System.Obsolete("사용 빈도가 낮아서 삭제 예정")]
        string SavableKey();

        /// <summary>
        /// 데이터를 SavableData형태로 반환
        /// </summary>
        /// <returns>SavableData란 개념 신경쓰지 않고 그대로 data.{property}를 대입</returns>
        SavableData GetSavableData();
        void SetSavableData(SavableData data);
    }
}
