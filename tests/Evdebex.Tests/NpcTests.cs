/*
 * Holds the skill, preset and item fixtures that MatchBotTests reuses, and checks arcade NPC rows
 * and event league grouping. Column turns a StatType name into a column name by capitalizing each
 * underscore-separated word, so POWER_JAB becomes PowerJab. LoadNpcs loads the skill, preset and
 * item tables ahead of the NPC rows, whose skills, gears and costumes the tests read back.
 */
using System.Linq;
using Evdebex.EventLeague;
using Evdebex.GameItem;
using Evdebex.GearPreset;
using Evdebex.Npc;
using Evdebex.Skill;
using Evdebex.Stat;
using Xunit;
using League = Evdebex.EventLeague.EventLeague;

namespace Evdebex.Tests
{
    public class SkillTests
    {
        /// <summary>
        /// Skills 11 and 13 share abilities capped at 5, 6 and 7; skill 12 is a STANCE skill with
        /// all three slots on ability 4, capped at 10. NormalPreset 3 is the preset index the NPC
        /// skill slots expect.
        /// </summary>
        internal const string SkillXml = @"<SkillTable><SkillList>
<Data Skill_ID=""11"" Skill_Type=""NORMAL"" AbilityID_01=""1"" AbilityID_02=""2"" AbilityID_03=""3"" />
<Data Skill_ID=""12"" Skill_Type=""STANCE"" AbilityID_01=""4"" AbilityID_02=""4"" AbilityID_03=""4"" />
<Data Skill_ID=""13"" Skill_Type=""CLAN"" AbilityID_01=""1"" AbilityID_02=""2"" AbilityID_03=""3"" /></SkillList>
<AbilityList><Data AbilityID=""1"" MaxLevel=""5"" /><Data AbilityID=""2"" MaxLevel=""6"" /><Data AbilityID=""3"" MaxLevel=""7"" /><Data AbilityID=""4"" MaxLevel=""10"" /></AbilityList>
<NormalPreset PresetIdx=""3"" /></SkillTable>";
    }

    public class NpcTests
    {
        /// <summary>
        /// Presets 501 to 504 map to items 100 to 103. Item 100 has no GearItemType, 101 is a
        /// GLOVE, and 102 and 103 are ARMOR.
        /// </summary>
        internal const string PresetXml = @"<GearsPresetTable><GearsPresetList><Data PresetID=""501"" ItemID=""100"" /><Data PresetID=""502"" ItemID=""101"" /><Data PresetID=""503"" ItemID=""102"" /><Data PresetID=""504"" ItemID=""103"" /></GearsPresetList></GearsPresetTable>";

        internal const string ItemXml = @"<GameItemTable><GearItemList><Data ItemID=""100"" /><Data ItemID=""101"" GearItemType=""GLOVE"" />
<Data ItemID=""102"" GearItemType=""ARMOR"" /><Data ItemID=""103"" GearItemType=""ARMOR"" /></GearItemList>
<CostumeItemList><Data ItemID=""200"" /><Data ItemID=""201"" /></CostumeItemList></GameItemTable>";

        internal static readonly StatType[] Stats = (StatType[])System.Enum.GetValues(typeof(StatType));

        internal static string Column(StatType t)
        {
            return string.Concat(t.ToString().Split('_').Select(w => w[0] + w.Substring(1).ToLower()));
        }

        private static void LoadNpcs(string rows)
        {
            TableFiles.Load(SkillTable.Instance, SkillTests.SkillXml);
            TableFiles.Load(GearsPresetTable.Instance, PresetXml);
            TableFiles.Load(GameItemTable.Instance, ItemXml);
            TableFiles.Load(ArcadeNpcTable.Instance, "<ArcadeNpcTable><ArcadeNpcData>" + rows + "</ArcadeNpcData></ArcadeNpcTable>");
        }

        [Fact]
        public void GetNpcDataGivesTheNpcWithEveryStatVipAndHealthCustom()
        {
            // NPC columns shorten Uppercut to Upper and Combination to Comb, so SPEED_UPPERCUT
            // becomes SpeedUpper; each value is 100 plus the stat's number.
            string stats = string.Concat(Stats.Select(t => Column(t).Replace("Uppercut", "Upper").Replace("Combination", "Comb") + "=\"" + (100 + (int)t) + "\" "));
            LoadNpcs(@"<Data Idx=""1"" VIPID=""3"" Grade1=""true"" Premium=""true"" HealthCustom=""40"" " + stats + @"/><Data Idx=""2"" />");

            ArcadeNpcData npc = ArcadeNpcTable.Instance.GetNpcData(1);

            Assert.All(npc.stat.Values, s => Assert.Equal(100 + (int)s.STAT_ID, s.STAT_LEVEL));
            // VIPID 3 equips the VIP, Grade1 unlocks option 1 and Premium unlocks the premium
            // option. HealthCustom turns useHealthCustom on for row 1, while row 2 has it off.
            Assert.Equal((3, true, true, false, false, true), (npc.vip.Vip_ID, npc.vip.is_equipped, npc.vip.option1_unlock, npc.vip.option2_unlock, npc.vip.option3_unlock, npc.vip.premium_unlock));
            Assert.True(npc.useHealthCustom);
            Assert.False(ArcadeNpcTable.Instance.GetNpcData(2).useHealthCustom);
            Assert.Null(ArcadeNpcTable.Instance.GetNpcData(3));
        }

        [Fact]
        public void NpcSkillsTakeThreeCappedLevelsPerKnownSkillAndFillSlots()
        {
            LoadNpcs(@"<Data Idx=""1"" SkillSet=""11,99,12"" SkillSetLv=""9,2,3,4,5,6,7,8,9"" /><Data Idx=""2"" SkillSet=""11,12"" SkillSetLv=""1,2,3,4,5"" />");
            ArcadeNpcData npc = ArcadeNpcTable.Instance.GetNpcData(1);

            // Levels are taken three per listed skill and capped as for bots, and unknown skill 99
            // is dropped. Skill 11 takes normal slot 1 and STANCE skill 12 takes the stance slot,
            // both with preset 3. Row 2 gives only five levels for two skills and gets no skills
            // at all.
            Assert.Equal(new[] { (11, 5, 2, 3), (12, 7, 8, 9) }, npc.skills.Cast<SkillItem>().Select(s => (s.Skill_ID, s.AbilityLevel_1, s.AbilityLevel_2, s.AbilityLevel_3)));
            Assert.Equal(new[] { (11, 1, 3), (12, (int)SkillSlotItem.StanceSkillSlotIdx, 3) }, npc.skillSlots.Select(s => ((int)s.EquippedSkillId, (int)s.SlotIdx, s.SkillPresetIdx)));
            Assert.Empty(ArcadeNpcTable.Instance.GetNpcData(2).skills);
        }

        [Fact]
        public void NpcGearsPutTheMainPresetFirstAndSkipMissingOnes()
        {
            LoadNpcs(@"<Data Idx=""1"" Gloves_MainPreset_ID=""501"" Gears_Preset_ID_List=""502,999,503"" Skin=""200"" Hair=""999"" Belt=""201"" />
<Data Idx=""2"" Gloves_MainPreset_ID=""998"" Gears_Preset_ID_List=""502"" />");
            ArcadeNpcData npc = ArcadeNpcTable.Instance.GetNpcData(1);

            // The main preset's item comes first, with sn equal to preset 501, then the listed
            // gear with 999 skipped. Costumes put the glove first, then Skin 200 and Belt 201,
            // skipping Hair 999. An unknown main preset leaves outfitGear null but keeps the
            // listed gear.
            Assert.Equal((100, 501L), (npc.outfitGear.id, npc.outfitGear.sn));
            Assert.Equal(new[] { 100, 101, 102 }, npc.equippedGears.Select(g => g.id));
            Assert.Equal(new[] { 100, 200, 201 }, npc.GetCostumeItems().Select(c => c.id));

            ArcadeNpcData noMain = ArcadeNpcTable.Instance.GetNpcData(2);
            Assert.Null(noMain.outfitGear);
            Assert.Equal(new[] { 101 }, noMain.equippedGears.Select(g => g.id));
        }
    }

    public class EventLeagueTests
    {
        [Fact]
        public void EventLeagueKeepsItsOwnFirstDifficultiesWithNpcsInOrder()
        {
            TableFiles.Load(ArcadeNpcTable.Instance, @"<ArcadeNpcTable><ArcadeNpcData><Data Idx=""10"" Name=""Ivan"" /></ArcadeNpcData></ArcadeNpcTable>");
            // The event 6 rows and the second difficulty 1 row must be ignored. NPC order numbers,
            // not list order, put NPC 10 before NPC 30.
            var difficulties = new[] { (5, 1, "first"), (6, 9, ""), (5, 1, "again"), (5, 3, "") }
                .Select(d => new EventLeagueDifficultyInfo { EventID = d.Item1, EventDifficulty = (byte)d.Item2, DifficultyName = d.Item3 }).ToList();
            var npcs = new[] { (5, 1, 30, 3), (6, 1, 40, 1), (5, 1, 10, 1), (5, 3, 20, 2) }
                .Select(n => new EventLeagueNpc { EventID = n.Item1, EventDifficulty = (byte)n.Item2, EventNpcID = n.Item3, EventNpcOrderNo = (byte)n.Item4 }).ToList();

            League league = new League(new EventLeagueInfo { EventID = 5 }, difficulties, npcs);

            // Only event 5's difficulties 1 and 3 remain, and the first row for difficulty 1 wins.
            // NPC 10 resolves to arcade NPC 10 by ID. Difficulty 9 belongs to event 6 and returns
            // null, and 3 is event 5's highest difficulty.
            Assert.Equal(new byte[] { 1, 3 }, league.EventLeagueData.DifficultyInfo.Keys.OrderBy(k => k));
            Assert.Equal("first", league.GetEventLeague(1).DifficultyName);
            Assert.Equal(new[] { 10, 30 }, league.GetEventLeague(1).EventLeagueNpc.Select(n => n.EventNpcID));
            Assert.Equal("Ivan", league.GetEventLeague(1).EventLeagueNpc[0].EventNpcData.Name);
            Assert.Equal(new[] { 20 }, league.GetEventLeague(3).EventLeagueNpc.Select(n => n.EventNpcID));
            Assert.Null(league.GetEventLeague(9));
            Assert.Equal(3, league.GetEventLeagueMaxDifficulty(5));
        }
    }
}
