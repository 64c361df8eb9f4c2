/*
 * Exercises the RewardTable singleton loaded from one XML holding package rows and reward icon
 * rows. Packages group their rows by PackageID in file order, GetRewards scales values into new
 * items, icon lookups pick a row by value threshold, and Release or a reload drops earlier rows.
 * Each test reloads the table because it is shared process-wide state.
 */
using System.Collections.Generic;
using System.Linq;
using Evdebex.Rewards;
using Evdebex.Xml;
using Xunit;

namespace Evdebex.Tests
{
    public class RewardTests
    {
        /// <summary>
        /// Package 100 has two rows separated by a package 200 row, and its first row has no
        /// RewardID. The three G icon rows have rising IconValue thresholds of 0, 100 and 500, and
        /// only the first has a DescID.
        /// </summary>
        private const string Rewards = @"<RewardTable>
  <PackageItemList>
    <Data PackageID=""100"" RewardType=""G"" RewardValue=""500"" />
    <Data PackageID=""200"" RewardType=""C"" RewardValue=""30"" />
    <Data PackageID=""100"" RewardID=""24001"" RewardType=""I"" RewardValue=""2"" />
  </PackageItemList>
  <RewardIconList>
    <Data RewardType=""G"" IconName=""gold_s"" IconValue=""0"" DescID=""DESC_GOLD"" DrectionSort=""1"" />
    <Data RewardType=""G"" IconName=""gold_m"" IconValue=""100"" DrectionSort=""2"" />
    <Data RewardType=""G"" IconName=""gold_l"" IconValue=""500"" DrectionSort=""3"" />
  </RewardIconList>
</RewardTable>";

        [Fact]
        public void PackagesListTheirItemsInFileOrder()
        {
            TableFiles.Load(RewardTable.Instance, Rewards);

            // The row without a RewardID gives an ID of 0.
            Assert.Equal(new[] { ("G", 0, 500), ("I", 24001, 2) }, RewardTable.Instance.GetPackageItem(100).Select(r => (r.TYPE, r.ID, r.VALUE)));
            Assert.Same(RewardTable.Instance.GetPackageItem(100), RewardTable.Instance.Get(100));
            Assert.Null(RewardTable.Instance.GetPackageItem(999));
        }

        [Fact]
        public void GetRewardsMultipliesIntoNewItemsExceptForOne()
        {
            TableFiles.Load(RewardTable.Instance, Rewards);

            List<RewardItem> stored = RewardTable.Instance.GetPackageItem(100);
            // With multiplier 3, 500 becomes 1500 and 2 becomes 6.
            List<RewardItem> tripled = RewardTable.Instance.GetRewards(100, 3);

            // A multiplier of 1 returns the stored list itself, while other multipliers leave the
            // stored values at 500 and 2.
            Assert.Same(stored, RewardTable.Instance.GetRewards(100, 1));
            Assert.Equal(new[] { ("G", 0, 1500), ("I", 24001, 6) }, tripled.Select(r => (r.TYPE, r.ID, r.VALUE)));
            Assert.Equal(new[] { 500, 2 }, stored.Select(r => r.VALUE));
            Assert.Null(RewardTable.Instance.GetRewards(999, 3));
        }

        [Fact]
        public void IconsDescriptionsAndSortNumbersFollowTheIconRows()
        {
            TableFiles.Load(RewardTable.Instance, Rewards);

            // 250 lies between the 100 and 500 thresholds, so gold_m is chosen. A value of exactly
            // 500 already selects gold_l, and -1 is below the lowest threshold of 0.
            Assert.Equal("gold_m", RewardTable.Instance.GetIconData("G", 250));
            Assert.Equal("gold_l", RewardTable.Instance.GetIconData("G", 500));
            Assert.Null(RewardTable.Instance.GetIconData("G", -1));
            Assert.Equal("DESC_GOLD", RewardTable.Instance.GetDescId("G"));
            Assert.Equal(3, RewardTable.Instance.GetSortNum("G"));
            Assert.Null(RewardTable.Instance.GetDescId("X"));
            // An unknown reward type gives a null description and a sort number of 0.
            Assert.Equal(0, RewardTable.Instance.GetSortNum("X"));
        }

        [Fact]
        public void ReleaseAndRebuildDropTheEarlierIconRows()
        {
            TableFiles.Load(RewardTable.Instance, Rewards);
            RewardTable.Instance.Release();
            Assert.Null(RewardTable.Instance.GetIconData("G", 250));

            string message = null;
            // Load is called directly here, without the Release that TableFiles does. The second
            // file's rows replace the first file's rows instead of adding to them.
            Assert.True(RewardTable.Instance.Load(TableFiles.Write("RewardTable.xml", Rewards), UsingFlags.Client, ref message));
            Assert.True(RewardTable.Instance.Load(TableFiles.Write("RewardTable.xml", @"<RewardTable><PackageItemList />
  <RewardIconList><Data RewardType=""X"" IconName=""tp"" IconValue=""0"" /></RewardIconList></RewardTable>"), UsingFlags.Client, ref message));

            Assert.Null(RewardTable.Instance.GetIconData("G", 250));
            Assert.Equal(0, RewardTable.Instance.GetSortNum("G"));
            Assert.Null(RewardTable.Instance.GetPackageItem(100));
        }

        [Fact]
        public void PackageRowsGiveRewardItemsAndCashIsTheCOnly()
        {
            PackageItemData row = new PackageItemData { PackageID = 1, RewardID = 7, RewardType = "C", RewardValue = 9 };

            Assert.Equal(("C", 7, 9), (row.RewardItem.TYPE, row.RewardItem.ID, row.RewardItem.VALUE));
            Assert.True(RewardTypes.IsCash(row.RewardItem.TYPE));
            // Only an exact upper-case "C" counts as cash; lower case and null do not.
            Assert.False(RewardTypes.IsCash("c"));
            Assert.False(RewardTypes.IsCash(null));
        }
    }
}
