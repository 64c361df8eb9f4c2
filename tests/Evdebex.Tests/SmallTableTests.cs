/*
 * Tests several small lookup tables: gear select groups, consume item ids by type, profile image
 * path and URL mapping, promoter match draws by day and rate, training coach levels, and
 * tournament betting costs. It also checks the failure message each of them gives for a duplicate
 * key or bad value, and the server-side auto name list.
 */
using System.Collections.Generic;
using System.Linq;
using Evdebex.AutoNaming;
using Evdebex.GameItem;
using Evdebex.GearSelect;
using Evdebex.ProfileItem;
using Evdebex.PromoterMatch;
using Evdebex.SkillTrainingCoach;
using Evdebex.Tournament;
using Evdebex.Xml;
using Xunit;

namespace Evdebex.Tests
{
    public class SmallTableTests
    {
        [Fact]
        public void GearSelectGivesRowsAndTheItemsOfAGroup()
        {
            // Group 4's items, 300 and 100, are split by a group 5 row. A separate row uses
            // GroupID 0.
            TableFiles.Load(GearSelectTable.Instance, @"<GearSelectTable>
  <GearSelect><Data ID=""1"" GroupID=""4"" Name=""glove box"" /></GearSelect>
  <GearSelectList>
    <Data GroupID=""4"" ItemID=""300"" /><Data GroupID=""5"" ItemID=""1"" /><Data GroupID=""4"" ItemID=""100"" />
    <Data GroupID=""0"" ItemID=""2"" />
  </GearSelectList>
</GearSelectTable>");

            Assert.Equal("glove box", GearSelectTable.Instance.GetGearSelectData(1).Name);
            // Items come back in file order, not sorted.
            Assert.Equal(new List<int> { 300, 100 }, GearSelectTable.Instance.GetItemsByGroupID(4));
            // Group 0 gives null even though a row with GroupID 0 exists. The unknown group 6 also
            // gives null.
            Assert.Null(GearSelectTable.Instance.GetItemsByGroupID(0));
            Assert.Null(GearSelectTable.Instance.GetItemsByGroupID(6));
        }

        [Fact]
        public void ConsumeItemsGiveTheItemIdOfEachConsumeType()
        {
            // Each consume type has one row, and each getter returns that row's ItemID.
            TableFiles.Load(ConsumeItemTable.Instance, @"<ConsumeItemTable><ConsumeItemList>
  <Data ItemID=""11"" ConsumeType=""ADD_OPTIONCOIN"" /><Data ItemID=""12"" ConsumeType=""ADD_GIFTRECEIPT"" />
  <Data ItemID=""13"" ConsumeType=""ADD_KOUTCOIN"" /><Data ItemID=""14"" ConsumeType=""IMMEDIATELY_RECOVERY_HP"" />
</ConsumeItemList></ConsumeItemTable>");

            ConsumeItemTable table = ConsumeItemTable.Instance;
            Assert.Equal((11, 12, 13, 14), (table.GetOCointItemID(), table.GetGiftReceitItemID(), table.GetKOutCoinItemID(), table.GetImmediateRecoveryItemID()));
        }

        [Fact]
        public void ProfileImagesMapBetweenPathAndUrl()
        {
            TableFiles.Load(ProfileItemTable.Instance, @"<ProfileImageTable><ProfileImg>
  <Data ItemID=""5"" Img=""profile/boxer"" ImgUrl=""https://cdn/boxer.png"" />
</ProfileImg></ProfileImageTable>");

            ProfileItemTable table = ProfileItemTable.Instance;
            Assert.Equal("profile/boxer", table.GetProfileImageData(5).Img);
            // Mapping works both ways between Img and ImgUrl. Input with no matching row is
            // returned unchanged.
            Assert.Equal("profile/boxer", table.ParsingUrl2Path("https://cdn/boxer.png"));
            Assert.Equal("https://cdn/boxer.png", table.ParsingPath2Url("profile/boxer"));
            Assert.Equal("https://cdn/other.png", table.ParsingUrl2Path("https://cdn/other.png"));
            Assert.Equal("profile/other", table.ParsingPath2Url("profile/other"));
        }

        [Fact]
        public void PromoterMatchesAreDrawnAmongTheDaysMatchesByRate()
        {
            // Match_Day is a comma list, so match 1 runs on days 0 and 2. Day 1 has match 2 at
            // rate 0 and match 3 at rate 100.
            TableFiles.Load(PromoterMatchTable.Instance, @"<PromoterMatchTable><PromoterMatch>
  <Data Match_ID=""1"" Match_Day=""0,2"" Match_Rate=""100"" />
  <Data Match_ID=""2"" Match_Day=""1"" Match_Rate=""0"" />
  <Data Match_ID=""3"" Match_Day=""1"" Match_Rate=""100"" />
</PromoterMatch></PromoterMatchTable>");

            PromoterMatchTable table = PromoterMatchTable.Instance;
            // The draw is repeated because it is random, yet with rates of 0 and 100 day 1 is
            // expected to give match 3 every time.
            for (int i = 0; i < 20; i++)
            {
                Assert.Equal((1, 3, 1), (table.OpenPromoterMatch(0), table.OpenPromoterMatch(1), table.OpenPromoterMatch(2)));
            }
            // A day with no matches gives -1.
            Assert.Equal(-1, table.OpenPromoterMatch(3));
            Assert.Equal("0,2", table.GetPromoterMatchData(1).Match_Day);
        }

        [Fact]
        public void SkillTrainingCoachRowsAreFoundByLevel()
        {
            TableFiles.Load(SkillTrainingCoachTable.Instance, @"<SkillTrainingCoachTable><SkillTrainingCoachList>
  <Data TrainingUpgrade_LV=""1"" TrainingUpgrade_Gold=""500"" /><Data TrainingUpgrade_LV=""2"" TrainingUpgrade_Gold=""900"" />
</SkillTrainingCoachList></SkillTrainingCoachTable>");

            Assert.Equal(900, SkillTrainingCoachTable.Instance.GetSkillTrainingCoachItemData(2).UpgradeGold);
            Assert.Null(SkillTrainingCoachTable.Instance.GetSkillTrainingCoachItemData(3));
        }

        [Fact]
        public void TournamentMatchesGiveBettingCostsPerSideAndTheFinal()
        {
            TableFiles.Load(TournamentMatchTable.Instance, @"<TournamentMatchTable><TournamentMatchList>
  <Data MatchID=""3"" BettingCost_Player1=""10"" BettingCost_Player2=""20"" />
  <Data MatchID=""7"" BettingCost_Player1=""70"" BettingCost_Player2=""80"" />
  <Data MatchID=""5"" />
</TournamentMatchList></TournamentMatchTable>");

            TournamentMatchTable table = TournamentMatchTable.Instance;
            // The NotSet side costs 0, and so does the unknown match 4.
            Assert.Equal((10, 20, 0), (table.GetBettingCost(3, BettingFlag.Player1), table.GetBettingCost(3, BettingFlag.Player2), table.GetBettingCost(3, BettingFlag.NotSet)));
            Assert.Equal(0, table.GetBettingCost(4, BettingFlag.Player1));
            // FinalMatchSeq is expected to be the largest MatchID (7), not the last row's (5).
            Assert.Equal(7, table.FinalMatchSeq);
            Assert.Equal(80, table.GetTournamentData(7).BettingCost_Player2);

            TableFiles.Load(TournamentMatchTable.Instance, @"<TournamentMatchTable><TournamentMatchList><Data MatchID=""2"" /></TournamentMatchList></TournamentMatchTable>");
            // Reloading the table recomputes FinalMatchSeq from the new rows.
            Assert.Equal(2, table.FinalMatchSeq);
        }

        [Fact]
        public void ADuplicateKeyOrBadDayFailsTheBuild()
        {
            string message;
            // Each table reports its duplicate with its own wording.
            Assert.False(TableFiles.TryLoad(GearSelectTable.Instance, @"<GearSelectTable><GearSelect><Data ID=""1"" /><Data ID=""1"" /></GearSelect></GearSelectTable>", out message));
            Assert.Contains("[Cause: ID : 1 is Conflicts!]", message);
            Assert.False(TableFiles.TryLoad(ConsumeItemTable.Instance, @"<ConsumeItemTable><ConsumeItemList><Data ItemID=""11"" /><Data ItemID=""11"" /></ConsumeItemList></ConsumeItemTable>", out message));
            Assert.Contains("[Cause: Duplicate Item ID : 11]", message);
            Assert.False(TableFiles.TryLoad(SkillTrainingCoachTable.Instance, @"<SkillTrainingCoachTable><SkillTrainingCoachList><Data TrainingUpgrade_LV=""1"" /><Data TrainingUpgrade_LV=""1"" /></SkillTrainingCoachList></SkillTrainingCoachTable>", out message));
            Assert.Contains("TrainnerLevel:1 is Duplicate!", message);
            Assert.False(TableFiles.TryLoad(PromoterMatchTable.Instance, @"<PromoterMatchTable><PromoterMatch><Data Match_ID=""1"" Match_Day=""0"" /><Data Match_ID=""1"" Match_Day=""1"" /></PromoterMatch></PromoterMatchTable>", out message));
            Assert.Contains("1 is Duplicate!", message);
            // A non-numeric Match_Day also fails the build.
            Assert.False(TableFiles.TryLoad(PromoterMatchTable.Instance, @"<PromoterMatchTable><PromoterMatch><Data Match_ID=""1"" Match_Day=""mon"" /></PromoterMatch></PromoterMatchTable>", out message));
            Assert.StartsWith("Build Failed : PromoterMatchTable.xml", message);
        }

        [Fact]
        public void AutoNamesAreLoadedOnTheServerSide()
        {
            // This table is loaded with UsingFlags.Server, and its names stay in file order.
            TableFiles.Load(AutoNamingTable.Instance, @"<AutoNamingTable><AutoNamingList>
  <Data AutoName=""Rocky"" /><Data AutoName=""Apollo"" />
</AutoNamingList></AutoNamingTable>", UsingFlags.Server);

            Assert.Equal(new[] { "Rocky", "Apollo" }, AutoNamingTable.Instance.AutoNamingList.Select(n => n.AutoName));
        }
    }
}
