/*
 * Checks loading behavior that all tables share through TableFiles. It covers building a table
 * from XML text and querying it, skipping a table loaded with a usage flag it does not serve, and
 * the exact Build Success and Build Failed messages. It also checks that Release clears a table so
 * it can be loaded again.
 */
using System.Collections.Generic;
using System.Linq;
using Evdebex.AutoNaming;
using Evdebex.Gym;
using Evdebex.KnockOutGame;
using Evdebex.Rewards;
using Evdebex.Tournament;
using Evdebex.Xml;
using Xunit;

namespace Evdebex.Tests
{
    public class LoadingTests
    {
        [Fact]
        public void LoadsATableFromItsXmlFileAndAnswersLookups()
        {
            TableFiles.Load(RewardTable.Instance, @"<RewardTable>
  <PackageItemList>
    <Data PackageID=""7"" RewardID=""24001"" RewardType=""I"" RewardValue=""2"" />
  </PackageItemList>
  <RewardIconList />
</RewardTable>");

            List<RewardItem> rewards = RewardTable.Instance.GetPackageItem(7);

            Assert.Equal("RewardTable.xml", RewardTable.Instance.XmlFileName);
            RewardItem reward = Assert.Single(rewards);
            Assert.Equal(("I", 24001, 2), (reward.TYPE, reward.ID, reward.VALUE));
        }

        [Fact]
        public void ATableForTheOtherSideOnlyIsSkippedAndStaysEmpty()
        {
            string xml = @"<AutoNamingTable><AutoNamingList><Data AutoName=""Rocky"" /></AutoNamingList></AutoNamingTable>";
            // Loaded with the Client flag, the AutoNaming row is not added and the message carries
            // no Build Success line.
            string message = TableFiles.Load(AutoNamingTable.Instance, xml, UsingFlags.Client);

            Assert.Empty(AutoNamingTable.Instance.AutoNamingList);
            Assert.DoesNotContain("Build Success", message);
        }

        [Fact]
        public void ASuccessfulBuildReportsTheFileAndItemCount()
        {
            // A successful build reports the file name and the number of rows built, here the two
            // MatchID rows.
            Assert.Equal("Build Success : TournamentMatchTable.xml, 2 items\n", TableFiles.Load(TournamentMatchTable.Instance, @"<TournamentMatchTable><TournamentMatchList>
  <Data MatchID=""1"" />
  <Data MatchID=""2"" />
</TournamentMatchList></TournamentMatchTable>"));
        }

        [Fact]
        public void RowsThatFailToParseGiveBuildFailedWithTheCause()
        {
            string message;
            // An unknown stat name in GoodsStats makes the row fail, and the message carries both
            // the column name and the bad value.
            bool ok = TableFiles.TryLoad(GymTable.Instance, @"<GymTable>
  <TrainingGoodsData><Data GoodsKind=""3"" Level=""1"" GoodsStats=""POWER_JAB,NOT_A_STAT"" /></TrainingGoodsData>
</GymTable>", out message);

            Assert.False(ok);
            Assert.StartsWith("Build Failed : GymTable.xml\n", message);
            Assert.Contains("Parsing Error: GoodsStats", message);
            Assert.Contains("NOT_A_STAT", message);
        }

        [Fact]
        public void ReleaseEmptiesTheTableSoItLoadsAgain()
        {
            TableFiles.Load(RewardTable.Instance, @"<RewardTable><PackageItemList><Data PackageID=""1"" RewardValue=""10"" /><Data PackageID=""2"" RewardValue=""20"" /></PackageItemList>
  <RewardIconList /></RewardTable>");
            // {0} is the season reward's package ID, so the second load points rank rewards at
            // package 2 (value 20). After Release, stage 1 must be gone, and the reload must
            // replace the old package 1 answer.
            string xml = @"<KnockOutGameTable><SeasonReward><Data WinnerRange=""5"" RewardPackageID=""{0}"" /></SeasonReward>
  <OpponentPick><Data OpID=""1"" /></OpponentPick></KnockOutGameTable>";
            TableFiles.Load(KnockOutGameTable.Instance, string.Format(xml, 1));

            KnockOutGameTable.Instance.Release();
            Assert.Null(KnockOutGameTable.Instance.GetKoutData(1));

            TableFiles.Load(KnockOutGameTable.Instance, string.Format(xml, 2));
            Assert.Equal(20, KnockOutGameTable.Instance.GetRewardItem(1, 100).Single().VALUE);
            Assert.NotNull(KnockOutGameTable.Instance.GetKoutData(1));
        }
    }
}
