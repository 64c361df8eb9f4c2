/*
 * Tests ClanLeagueTable, which is loaded after the item, skill, coach and constant tables it
 * reads. It is queried for grades, rewards and ranking resets, and invalid files must list every
 * cause. The division league tests deserialize the container directly and build award data from
 * parsed JSON.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Evdebex.Clan;
using Evdebex.Constants;
using Evdebex.DivisionLeague;
using Evdebex.GameItem;
using Evdebex.Rewards;
using Evdebex.Skill;
using Evdebex.Stat;
using MaldivesUnity.LitJson;
using Xunit;
using CoachTable = Evdebex.Coach.CoachTable;

namespace Evdebex.Tests
{
    public class ClanLeagueTests
    {
        private static string Reward(int grade, int cycle, int range, int inner, params string[] rewards)
        {
            // The string array from Split is passed as the params argument, so it fills all three
            // format slots: "I,200,5" becomes TYPE I, ID 200, VALUE 5.
            return string.Format("<Data DivisionGrade=\"{0}\" RewardCycle=\"{1}\" RewardRange=\"{2}\" InnerRange=\"{3}\">{4}</Data>", grade, cycle, range, inner,
                string.Concat(rewards.Select(r => r.Split(',')).Select(r => string.Format("<Reward><TYPE>{0}</TYPE><ID>{1}</ID><VALUE>{2}</VALUE></Reward>", r))));
        }

        private static bool LoadClanLeague(string grades, string rewards, out string message)
        {
            TableFiles.Load(GameItemTable.Instance, NpcTests.ItemXml);
            TableFiles.Load(SkillTable.Instance, SkillTests.SkillXml);
            TableFiles.Load(CoachTable.Instance, @"<CoachTable><CoachList><Data CoachID=""3"" /></CoachList></CoachTable>");
            TableFiles.Load(ConstantTable.Instance, @"<ConstantTable><ConstantList><Data Type=""divisionResetCycle"" Value=""4"" /></ConstantList></ConstantTable>");
            return TableFiles.TryLoad(ClanLeagueTable.Instance, "<ClanLeagueTable><ClanLeagueGrade>" + grades + "</ClanLeagueGrade><ClanLeagueReward>" + rewards + "</ClanLeagueReward></ClanLeagueTable>", out message, checkValidity: true);
        }

        private static void LoadValidClanLeague()
        {
            string message;
            // The grades are listed out of order. Grade 2, cycle 1 has rank bands up to 10 and up
            // to 3, and the band up to 3 has inner ranges 1 and 2; cycle 4 holds a coach reward.
            Assert.True(LoadClanLeague(@"<Data DivisionGrade=""2"" StartScore=""100"" /><Data DivisionGrade=""1"" StartScore=""0"" />
<Data DivisionGrade=""3"" StartScore=""300"" />", Reward(2, 1, 10, 1, "S,11,1") + Reward(2, 1, 3, 2, "I,200,3") + Reward(2, 1, 3, 1, "I,200,5", "G,0,100") + Reward(2, 4, 3, 1, "H,3,1"), out message), message);
        }

        private static IEnumerable<(string, int, int)> Items(IEnumerable<RewardItem> rewards)
        {
            return rewards.Select(r => (r.TYPE, r.ID, r.VALUE));
        }

        [Fact]
        public void ValidClanLeagueAnswersGradesRewardsAndResets()
        {
            LoadValidClanLeague();
            ClanLeagueTable table = ClanLeagueTable.Instance;

            // A score takes the grade with the highest StartScore not above it, so 99 gives 1 and
            // 250 gives 2; a score below every start, such as -5, still gets grade 1.
            Assert.Equal(new[] { 1, 1, 2, 2, 3 }, new[] { -5, 99, 100, 250, 5000 }.Select(s => table.GetDivisionGrade(s).DivisionGrade));
            // Rank 5 is past the band up to 3 but inside the band up to 10, so it gets that band's
            // skill reward.
            Assert.Equal(new[] { ("S", 11, 1) }, Items(table.GetRewardItem(1, 2, 5, 1)));
            // Without an inner range, the band's rewards are merged: item 200 appears once, with 5
            // + 3 = 8.
            Assert.Equal(new[] { ("I", 200, 8), ("G", 0, 100) }, Items(table.GetRewardItem(1, 2, 3).Values));
            Assert.Equal(new[] { 1, 5, 9 }, Enumerable.Range(0, 12).Where(w => table.isRankingReset(w)));

            // ClanLeagueTable is not reloaded, so the new answers show that isRankingReset takes
            // the cycle from ConstantTable when it is called.
            TableFiles.Load(ConstantTable.Instance, @"<ConstantTable><ConstantList><Data Type=""divisionResetCycle"" Value=""1"" /></ConstantList></ConstantTable>");
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Enumerable.Range(1, 5).Where(w => table.isRankingReset(w)));
        }

        [Fact]
        public void InvalidClanLeagueFailsListingEveryCause()
        {
            string message;
            Assert.False(LoadClanLeague(@"<Data DivisionGrade=""1"" StartScore=""0"" /><Data DivisionGrade=""1"" StartScore=""50"" />",
                Reward(7, 1, 3, 1, "G,0,1") + Reward(1, 1, 3, 1, "I,999,1", "S,98,1", "H,97,1", "I,200,1", "S,11,1", "H,3,1"), out message));
            foreach (string cause in new[] { "DivisionGrade:1 is Duplicate", "DivisionGrade:7 is not", "999 is not exists GameItemTable", "98 is not exists SkillTable", "97 is not exists CoachTable" })
                Assert.Contains(cause, message);
            // There are exactly five causes: the duplicate grade, the grade-7 reward and the three
            // unknown IDs. The valid I 200, S 11 and H 3 add none, and checking goes on after the
            // first failure.
            Assert.Equal(5, message.Split("[Cause:").Length - 1);

            Assert.False(LoadClanLeague(@"<Data DivisionGrade=""1"" StartScore=""0"" />", Reward(7, 1, 3, 1, "G,0,1"), out message));
            // The message holds only this load: a header naming the file, then causes prefixed
            // with the section they came from.
            Assert.StartsWith("Build Failed : ClanLeagueTable.xml\n  [Cause: (ClanLeagueReward) DivisionGrade:7", message);
        }

        [Fact]
        public void RewardItemUsesRankBandsAsUpperBoundsAndWrapsWeeks()
        {
            LoadValidClanLeague();
            ClanLeagueTable table = ClanLeagueTable.Instance;

            // Week 5 wraps to cycle 1, and rank 1 with inner range 2 lands in the band up to 3.
            Assert.Equal(new[] { ("I", 200, 3) }, Items(table.GetRewardItem(5, 2, 1, 2)));
            // Rank 11 is above every band, and inner range 3 has no row, so both give an empty
            // list.
            Assert.Empty(table.GetRewardItem(1, 2, 11, 1));
            Assert.Empty(table.GetRewardItem(1, 2, 3, 3));
            // Week 8 wraps to cycle 4, whose band up to 3 holds the coach reward.
            Assert.Equal(new[] { ("H", 3, 1) }, Items(table.GetRewardItem(8, 2, 3, 1)));
            Assert.Empty(table.GetRewardItem(1, 2, 11));
            Assert.Equal(new[] { ("I", 200, 8), ("G", 0, 100) }, Items(table.GetRewardItem(1, 2, 3).Values));
            Assert.Equal(new[] { ("I", 200, 5), ("G", 0, 100) }, Items(table.GetRewardItem(1, 2, 3, 1)));
        }
    }

    public class DivisionLeagueTests
    {
        [Fact]
        public void DivisionLeagueContainerGivesGradesAndRewardPackages()
        {
            // DivisionLeagueReward resolves RewardPackageID through RewardTable, so package 7 must
            // be loaded before Rewards is read.
            TableFiles.Load(RewardTable.Instance, @"<RewardTable><PackageItemList><Data PackageID=""7"" RewardID=""200"" RewardType=""I"" RewardValue=""2"" /></PackageItemList><RewardIconList /></RewardTable>");
            DivisionLeagueContainer container = (DivisionLeagueContainer)new XmlSerializer(typeof(DivisionLeagueContainer)).Deserialize(new StringReader(@"<DivisionLeagueTable>
  <DivisionLeagueCreate><Data DivisionGrade=""2"" StartScore=""100"" /></DivisionLeagueCreate>
  <DivisionLeagueReward><Data RewardCycle=""1"" DivisionGrade=""2"" RewardRange=""10"" RewardPackageID=""7"" /></DivisionLeagueReward>
</DivisionLeagueTable>"));

            DivisionLeagueGrade grade = Assert.Single(container.DivisionGrade);
            Assert.Equal((2, 100), (grade.DivisionGrade, grade.StartScore));
            DivisionLeagueReward reward = Assert.Single(container.DivisionReward);
            Assert.Equal(new[] { ("I", 200, 2) }, reward.Rewards.Select(r => (r.TYPE, r.ID, r.VALUE)));
        }

        [Fact]
        public void AwardDataReadsEachSectionThatIsPresent()
        {
            DivisionLeagueAwardData award = new DivisionLeagueAwardData(JsonMapper.ToObject(@"{""MEMBER_IDX"": 42, ""TRAINING_DATA"": {""POWER_JAB"": {""STAT_ID"": 1, ""STAT_LEVEL"": 9}},
""EQUIP_DATA"": {""EQUIP_GLOVES"": {""id"": 100, ""sn"": 5, ""level"": 3}, ""EQUIP_COSTUMES"": [{""id"": 200, ""sn"": 6}]}}"));

            Assert.Equal(42, award.MemberIdx);
            Assert.Equal(9, award.StatList[StatType.POWER_JAB].STAT_LEVEL);
            Assert.Equal((100, 5L, 3), (award.gloveItem.id, award.gloveItem.sn, award.gloveItem.level));
            Assert.Equal(new[] { (200, 6L) }, award.costumeList.Select(c => (c.id, c.sn)));

            // A missing section leaves its field null, while an empty costume array gives an empty
            // list rather than null.
            DivisionLeagueAwardData partial = new DivisionLeagueAwardData(JsonMapper.ToObject(@"{""EQUIP_DATA"": {""EQUIP_COSTUMES"": []}}"));
            Assert.Null(partial.StatList);
            Assert.Null(partial.gloveItem);
            Assert.Empty(partial.costumeList);
            Assert.Null(new DivisionLeagueAwardData(JsonMapper.ToObject("{}")).costumeList);

            // Sections set to JSON null are treated as absent, and a null MEMBER_IDX leaves
            // MemberIdx at 0.
            DivisionLeagueAwardData nulls = new DivisionLeagueAwardData(JsonMapper.ToObject(@"{""MEMBER_IDX"": 6, ""TRAINING_DATA"": null, ""EQUIP_DATA"": null}"));
            Assert.Equal(6, nulls.MemberIdx);
            Assert.Null(nulls.StatList);
            Assert.Null(nulls.costumeList);
            Assert.Equal(0, new DivisionLeagueAwardData(JsonMapper.ToObject(@"{""MEMBER_IDX"": null}")).MemberIdx);
        }
    }
}
