/*
 * Checks knockout season rewards, stage lookups and shop products. Their expected rewards are the
 * values of packages in RewardTable, so those tests call LoadRewards first; the duplicate-product
 * test needs no packages. Cash takes the single reward a rank gets for a play count and returns
 * its value.
 */
using System.Linq;
using Evdebex.KnockOutGame;
using Evdebex.Rewards;
using Xunit;

namespace Evdebex.Tests
{
    public class KnockOutTests
    {
        private static void LoadRewards()
        {
            TableFiles.Load(RewardTable.Instance, @"<RewardTable>
  <PackageItemList>
    <Data PackageID=""1"" RewardType=""C"" RewardValue=""100"" />
    <Data PackageID=""5"" RewardType=""C"" RewardValue=""50"" />
    <Data PackageID=""10"" RewardType=""C"" RewardValue=""10"" />
    <Data PackageID=""30"" RewardID=""24001"" RewardType=""I"" RewardValue=""1"" />
  </PackageItemList>
  <RewardIconList />
</RewardTable>");
        }

        private const string Game = @"<KnockOutGameTable>
  <SeasonReward>
    <Data WinnerRange=""1"" RewardPackageID=""1"" />
    <Data WinnerRange=""5"" RewardPackageID=""5"" />
    <Data WinnerRange=""10"" RewardPackageID=""10"" />
  </SeasonReward>
  <OpponentPick>
    <Data OpID=""1"" Trophy=""10"" WinRewardPackageID=""30"" IntervalRewardPackageID=""0"" />
  </OpponentPick>
</KnockOutGameTable>";

        private static int Cash(int rank, int playcount)
        {
            return KnockOutGameTable.Instance.GetRewardItem(rank, playcount).Single().VALUE;
        }

        [Fact]
        public void RankRewardsComeFromThePercentageBand()
        {
            LoadRewards();
            TableFiles.Load(KnockOutGameTable.Instance, Game);

            // As shares of 200 plays, rank 5 is 2.5% and rank 20 is 10%, and they expect the
            // WinnerRange 5 and 10 packages. Rank 1 gets package 1, while rank 2, at exactly 1%,
            // already expects package 5.
            Assert.Equal(50, Cash(5, 200));
            Assert.Equal(100, Cash(1, 200));
            Assert.Equal(50, Cash(2, 200));
            Assert.Equal(10, Cash(20, 200));
        }

        [Fact]
        public void StagesResolveTheirRewardsAndUnknownOnesAreNull()
        {
            LoadRewards();
            TableFiles.Load(KnockOutGameTable.Instance, Game);

            // Win package 30 resolves to item 24001. Interval package 0 leaves intervalRewards
            // null, and an unknown stage returns null.
            KnockOutGameData stage = KnockOutGameTable.Instance.GetKoutData(1);
            Assert.Equal(10, stage.Trophy);
            Assert.Equal(24001, stage.winRewards.Single().ID);
            Assert.Null(stage.intervalRewards);
            Assert.Null(KnockOutGameTable.Instance.GetKoutData(2));
        }

        [Fact]
        public void ShopProductsGiveTheirRewardPackage()
        {
            LoadRewards();
            TableFiles.Load(KnockOutShopTable.Instance, @"<KnockOutShopTable><KnockOutShop>
  <Data KnockProductID=""7"" PriceAmount=""300"" RewardID=""30"" /><Data KnockProductID=""8"" />
</KnockOutShop></KnockOutShopTable>");

            // Product 8 has no RewardID, so its Rewards stay null; unknown product 9 returns null.
            Assert.Equal(24001, KnockOutShopTable.Instance.GetShopData(7).Rewards.Single().ID);
            Assert.Null(KnockOutShopTable.Instance.GetShopData(8).Rewards);
            Assert.Null(KnockOutShopTable.Instance.GetShopData(9));
        }

        [Fact]
        public void ADuplicateShopProductFailsTheBuild()
        {
            string message;
            Assert.False(TableFiles.TryLoad(KnockOutShopTable.Instance, @"<KnockOutShopTable><KnockOutShop>
<Data KnockProductID=""7"" /><Data KnockProductID=""7"" /></KnockOutShop></KnockOutShopTable>", out message));
            // The whole message is fixed: the file name, then the cause indented on its own line,
            // each ending in a newline.
            Assert.Equal("Build Failed : KnockOutShopTable.xml\n  [Cause: Duplicate Product ID : 7]\n", message);
        }
    }
}
