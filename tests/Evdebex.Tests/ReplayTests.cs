/*
 * Checks that a replay survives a save and load through its file, that a plain JSON file also
 * loads while a missing file gives null and an error, and how SetValidateFlag decides IsValid.
 * Replay() builds a fresh valid fixture on each call, so a test can break one part without
 * affecting another.
 */
using System.Collections.Generic;
using System.IO;
using Evdebex.MatchBot;
using Evdebex.NewReplay;
using Evdebex.Skill;
using Xunit;

namespace Evdebex.Tests
{
    public class ReplayTests
    {
        /// <summary>
        /// Fills every part the validity test below depends on: one record, a player skill and an
        /// enemy skill slot.
        /// </summary>
        private static NewReplayData Replay()
        {
            MatchUserProfile player = new MatchUserProfile { Skills = new List<SkillItem> { new SkillItem { Skill_ID = 12, AbilityLevel_2 = 3 } } };
            MatchUserProfile enemy = new MatchUserProfile { SkillSlots = new List<SkillSlotItem> { new SkillSlotItem { SlotIdx = 2, EquippedSkillId = 40 } } };
            NewReplayData replay = new NewReplayData(player, enemy, "ring_01");
            // The int argument 3 is expected back after loading as the string "3", as the args
            // assertion shows.
            replay.records.Add(new NewReplayRecordEvent(7, 2.25f, "hook", 3));
            return replay;
        }

        [Fact]
        public void SavedReplayFileLoadsBackWithProfilesAndRecords()
        {
            // Writing an empty file only yields a path in the test folder; SaveReplayFile then
            // writes over it.
            string path = TableFiles.Write("replay.bin", "");
            NewReplayData replay = Replay();
            replay.SetValidateFlag();

            Assert.Equal("success", NewReplayData.SaveReplayFile(path, replay));
            string error = null;
            // On success the error stays null and the returned replay still reports IsValid.
            NewReplayData loaded = NewReplayData.LoadReplayFile(path, ref error);

            Assert.Null(error);
            Assert.True(loaded.IsValid);
            Assert.Equal("ring_01", loaded.backgroundName);
            Assert.Equal((12, 3), (loaded.playerProfile.Skills[0].Skill_ID, loaded.playerProfile.Skills[0].AbilityLevel_2));
            Assert.Equal(40, loaded.enemyProfile.SkillSlots[0].EquippedSkillId);
            NewReplayRecordEvent record = Assert.Single(loaded.records);
            Assert.Equal((7, 2.25f), (record.type, record.fireTime));
            Assert.Equal(new[] { "hook", "3" }, record.args);
        }

        [Fact]
        public void LoadReplayFileReadsPlainJsonAndReportsAMissingFile()
        {
            string path = TableFiles.Write("replay.json", @"{""BACKGROUND_NAME"":""gym"",""RECORDS"":[{""TYPE"":1,""TIME"":0.5,""ARGS"":[""a""]}]}");
            string error = null;

            NewReplayData loaded = NewReplayData.LoadReplayFile(path, ref error);
            // The same error variable is reused: after this failed load the method returns null
            // and the message names the missing file.
            NewReplayData missing = NewReplayData.LoadReplayFile(Path.Combine(Path.GetDirectoryName(path), "none.bin"), ref error);

            Assert.Equal("gym", loaded.backgroundName);
            Assert.Equal(0.5f, loaded.records[0].fireTime);
            Assert.Null(missing);
            Assert.Contains("none.bin", error);
        }

        [Fact]
        public void ValidateFlagNeedsRecordsBothProfilesAndTheirSkills()
        {
            NewReplayData replay = Replay();
            replay.SetValidateFlag();
            Assert.True(replay.IsValid);

            // Removing only the enemy's skill slots is enough to make the replay invalid.
            replay.enemyProfile.SkillSlots = null;
            replay.SetValidateFlag();
            Assert.False(replay.IsValid);

            // A new fixture is needed because the first one's enemy slots were already removed.
            NewReplayData empty = Replay();
            empty.records.Clear();
            empty.SetValidateFlag();
            Assert.False(empty.IsValid);
        }
    }
}
