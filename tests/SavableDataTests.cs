/*
 * xUnit checks of SavableData: overwriting on repeated AddData, fallbacks for missing or null
 * entries, casting failures, chained reads through nested and missing children, key lists handed
 * out as copies, and a null child store.
 */
using System;
using Xunit;

namespace Utility.Savable.Tests
{
    public class SavableDataTests
    {
        /// <summary>
        /// Sets Children to null after the base constructor runs, giving a SavableData whose child
        /// store is null.
        /// </summary>
        private class NullChildrenData : SavableData
        {
            public NullChildrenData()
            {
                Children = null;
            }
        }

        [Fact]
        public void AddDataStoresAndOverwrites()
        {
            var data = new SavableData();
            data.AddData("score", 10);
            Assert.Equal(10, data.GetValue<int>("score"));
            data.AddData("score", 20);
            Assert.Equal(20, data.GetValue<int>("score"));
        }

        [Fact]
        public void GetValueGivesDefaultOrThrowsOnWrongType()
        {
            var data = new SavableData();
            data.AddData("none", null);
            data.AddData("name", "hero");
            Assert.Equal(5, data.GetValue("missing", 5));
            // A key stored with null counts as absent, so the fallback comes back instead of null.
            Assert.Equal("empty", data.GetValue("none", "empty"));
            Assert.Throws<InvalidCastException>(() => data.GetValue<int>("name"));
        }

        [Fact]
        public void NestedDataChains()
        {
            var child = new SavableData();
            child.AddData("x", 1.5f);
            var data = new SavableData();
            data.AddData("position", child);
            Assert.Equal(1.5f, data.GetValue("position").GetValue<float>("x"));
            // A missing key still yields a non-null SavableData, so the chained read below returns
            // its fallback 7 instead of throwing.
            Assert.NotNull(data.GetValue("missing"));
            Assert.Equal(7, data.GetValue("missing").GetValue("x", 7));
        }

        [Fact]
        public void KeysAreACopyAndRemoveTakesAKeyAway()
        {
            var data = new SavableData();
            data.AddData("a", 1);
            data.AddData("b", 2);
            var keys = data.GetChildrenKeys();
            Assert.Equal(new[] { "a", "b" }, keys);
            // Changing the returned array leaves the stored keys unchanged, so GetChildrenKeys
            // hands out a copy.
            keys[0] = "c";
            Assert.Equal(new[] { "a", "b" }, data.GetChildrenKeys());
            data.Remove("a");
            // Removing a key that is not there does not throw.
            data.Remove("missing");
            Assert.False(data.HasKey("a"));
            Assert.Equal(new[] { "b" }, data.GetChildrenKeys());
        }

        [Fact]
        public void NullChildrenActsEmptyUntilAddData()
        {
            var data = new NullChildrenData();
            Assert.Empty(data.GetChildrenKeys());
            Assert.False(data.HasKey("a"));
            // AddData has to create the missing store itself, as the read that follows finds the
            // value.
            data.AddData("a", 1);
            Assert.Equal(1, data.GetValue<int>("a"));
        }
    }
}
