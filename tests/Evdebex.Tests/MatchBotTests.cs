/*
 * Checks how a match-bot row becomes a profile once InitStat runs: stats, character stats, VIP,
 * costumes, division, gear and skill slots, skills and attack preference. LoadBot loads the skill,
 * preset and item fixtures from SkillTests and NpcTests, then the bot table with costume sets 1
 * and 2, and returns bot 1 after InitStat.
 */
using System.Linq;
using Evdebex.AI;
using Evdebex.GameItem;
using Evdebex.GearPreset;
using Evdebex.MatchBot;
using Evdebex.Skill;
using Evdebex.Stat;
using Xunit;

namespace Evdebex.Tests
{
    public class MatchBotTests
    {
        private static MatchBotData LoadBot(string row)
        {
            TableFiles.Load(SkillTable.Instance, SkillTests.SkillXml);
            TableFiles.Load(GearsPresetTable.Instance, NpcTests.PresetXml);
            TableFiles.Load(GameItemTable.Instance, NpcTests.ItemXml);
            TableFiles.Load(MatchBotTable.Instance, @"<MatchBotTable><MatchBotList>" + row + @"</MatchBotList><MatchBotCostumeSet><Data CostumeSetIdx=""1""><Item>200</Item></Data>
<Data CostumeSetIdx=""2""><Item>200</Item><Item>201</Item></Data></MatchBotCostumeSet></MatchBotTable>");
            MatchBotData bot = MatchBotTable.Instance.Get(1);
            bot.InitStat();
            return bot;
        }

        [Fact]
        public void MatchBotInitStatFillsStatsVipAndCostumes()
        {
            StatType[] critical = { StatType.CRITICAL_JAB, StatType.CRITICAL_HOOK, StatType.CRITICAL_UPPERCUT };
            // These are StatType values 10 through 15, which the row below leaves out of its main
            // columns.
            StatType[] down = Enumerable.Range(10, 6).Select(i => (StatType)i).ToArray();

            // Each value written is 100 or 200 plus the stat's number, so a mismatch shows which
            // column landed where; omitted columns are expected at 1.
            MatchBotData bot = LoadBot(@"<Data Botidx=""1"" DivisionGrade=""3"" LeaderScore=""1200"" VIPID=""2"" Grade2=""true"" CostumeSetIdx=""2"" "
                + string.Concat(NpcTests.Stats.Except(down).Select(t => NpcTests.Column(t) + "=\"" + (100 + (int)t) + "\" "))
                + string.Concat(NpcTests.Stats.Except(critical).Select(t => "Tstat_" + NpcTests.Column(t) + "=\"" + (200 + (int)t) + "\" ")) + "/>");

            Assert.All(bot.Stats.Values, s => Assert.Equal(down.Contains(s.STAT_ID) ? 1 : 100 + (int)s.STAT_ID, s.STAT_LEVEL));
            Assert.All(bot.characterStats.Values, s => Assert.Equal(critical.Contains(s.STAT_ID) ? 1 : 200 + (int)s.STAT_ID, s.STAT_LEVEL));
            // Grade2 unlocks option 2 only, and viplist holds the same VIP object. Costume set 2
            // gives items 200 and 201, and MEMBER_IDX equals Botidx 1.
            Assert.Equal((2, true, false, true), (bot.vip.Vip_ID, bot.vip.is_equipped, bot.vip.option1_unlock, bot.vip.option2_unlock));
            Assert.Same(bot.vip, Assert.Single(bot.viplist));
            Assert.Equal(new[] { 200, 201 }, bot.costumes.Select(c => c.id));
            Assert.Equal((3, 1200L, 1L), (bot.Division.DIVISION, bot.Division.SCORE, bot.Division.MEMBER_IDX));
        }

        [Fact]
        public void SetProfileDataPlacesGlovesArmorAndSkills()
        {
            MatchBotData bot = LoadBot(@"<Data Botidx=""1"" Glove_MainPreset_ID=""501"" Gears_Preset_ID_List=""503,502,999,504"" SkillSet=""11,13"" SkillSetLv=""1,1,1,1,1,1"" />");

            // The main glove preset comes first, then the list in order with unknown preset 999
            // skipped. Slot numbers follow item type: 2 for the main glove, 4 for the GLOVE item,
            // and 5 and 6 for the two ARMOR items.
            Assert.Equal(new[] { 100, 102, 101, 103 }, bot.gearitemlist.Select(g => g.id));
            Assert.Equal(new[] { (501L, 2, true), (503L, 5, false), (502L, 4, false), (504L, 6, false) }, bot.gearSlotlist.Select(s => (s.GloveSn, (int)s.SlotIdx, s.MainSlot)));
            Assert.Equal(new[] { (11, 2, 2), (13, 3, 2) }, bot.skillslotlist.Select(s => ((int)s.EquippedSkillId, (int)s.SlotIdx, s.SkillPresetIdx)));
            Assert.Equal(new[] { 100, 102, 101, 103 }, bot.equippedSubGears.Select(g => g.id));
        }

        [Fact]
        public void BotSkillsCapLevelsAndClanSkillsKeepOnlyClanOnes()
        {
            MatchBotData bot = LoadBot(@"<Data Botidx=""1"" SkillSet=""11,99,12"" SkillSetLv=""9,2,3,4,5,6,7,8,9"" ClanSkillSet=""11,13"" ClanSkillSetLv=""1,2,3,9,9,9"" />");

            // Levels are taken three per listed skill and capped at each ability's MaxLevel. Skill
            // 11 gets 9,2,3, capped to 5,2,3; unknown skill 99 consumes 4,5,6; skill 12 keeps
            // 7,8,9 under its cap of 10. From the clan list only CLAN-type 13 stays, with its
            // 9,9,9 capped to 5,6,7.
            Assert.Equal(new[] { (11, 5, 2, 3), (12, 7, 8, 9) }, bot.skills.Select(s => (s.Skill_ID, s.AbilityLevel_1, s.AbilityLevel_2, s.AbilityLevel_3)));
            Assert.Equal(new[] { (13, 5, 6, 7) }, bot.clanSkills.Select(s => (s.Skill_ID, s.AbilityLevel_1, s.AbilityLevel_2, s.AbilityLevel_3)));
        }

        [Fact]
        public void BotWithoutVipGearOrPreferenceGetsDefaults()
        {
            MatchBotData bot = LoadBot(@"<Data Botidx=""1"" Preference_Direction=""2"" CostumeSetIdx=""9"" />");

            // No VIPID, the unknown costume set 9 and no gear leave these empty or null.
            // Preference_Direction alone still gives the default preference, which shows side 2
            // once Preference_Hook is set.
            Assert.Empty(bot.viplist);
            Assert.Empty(bot.costumes);
            Assert.Null(bot.equippedSubGears);
            Assert.Equal(default(AiAttackData), bot.GetDefaultAttackPreference());

            bot.Preference_Hook = 4;
            Assert.Equal(new AiAttackData { side = 2, hook = 4 }, bot.GetDefaultAttackPreference());
        }
    }
}
