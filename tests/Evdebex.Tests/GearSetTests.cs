/*
 * Tests GearSetTable and OmegaLaboratoryTable against one shared fixture. LoadSets loads items and
 * options before the sets, since set results use item rarities. The checks cover set lookup,
 * completed sets, option fallback, progress, targets, sequences and duplicate failures.
 */
using System.Collections.Generic;
using System.Linq;
using Evdebex.Experience;
using Evdebex.GameItem;
using Evdebex.GearSet;
using Xunit;

namespace Evdebex.Tests
{
    public class GearSetTests
    {
        internal static void LoadSets()
        {
            TableFiles.Load(GameItemTable.Instance, @"<GameItemTable><GearItemList>
  <Data ItemID=""101"" Rarity=""2"" /><Data ItemID=""102"" Rarity=""4"" />
  <Data ItemID=""201"" Rarity=""2"" /><Data ItemID=""202"" Rarity=""3"" />
  <Data ItemID=""301"" Rarity=""1"" /><Data ItemID=""302"" Rarity=""3"" />
  <Data ItemID=""401"" Rarity=""5"" />
</GearItemList></GameItemTable>");
            TableFiles.Load(GearOptionTable.Instance, @"<GearOptionTable><GearOptionList>
  <Data OptionID=""11"" Rarity=""1"" GroupType=""SUB"" /><Data OptionID=""13"" Rarity=""3"" GroupType=""SUB"" />
  <Data OptionID=""15"" Rarity=""5"" GroupType=""MAIN"" /><Data OptionID=""16"" Rarity=""5"" GroupType=""SUB"" />
</GearOptionList></GearOptionTable>");
            TableFiles.Load(GearSetTable.Instance, @"<GearSetTable><Season SetID=""2"" /><GearSets>
  <Data ID=""2"" Target_Jab=""401"" SequenceName=""intro, swap ,outro"" />
  <Data ID=""1"" Target_Jab=""101,102"" Target_Hook=""201,202,299"" Target_Uppercut=""301,302"" />
</GearSets><GearSetOptions>
  <Data Set=""1"" Rarity=""5"" Option=""15"" /><Data Set=""1"" Rarity=""1"" Option=""11"" />
  <Data Set=""1"" Rarity=""3"" Option=""13"" /><Data Set=""1"" Rarity=""5"" Option=""16"" />
  <Data Set=""1"" Rarity=""5"" Option=""15"" />
</GearSetOptions></GearSetTable>");
        }

        private static GearItem Gear(int id, int rarity, int level = 1)
        {
            return new GearItem { id = id, Rarity = rarity, level = level };
        }

        [Fact]
        public void BuildMapsEachTargetGearToItsSet()
        {
            LoadSets();

            Assert.Equal(1, GearSetTable.Instance.Find(202).ID);
            Assert.Equal(2, GearSetTable.Instance.Find(401).ID);
            Assert.True(GearSetTable.Instance.IsSetTarget(301));
            // 299 is named as a hook target but is not a loaded item, so it maps to no set.
            Assert.False(GearSetTable.Instance.IsSetTarget(299));
            Assert.Null(GearSetTable.Instance.Find(999));
        }

        [Fact]
        public void GetGearSetGivesTheWeakestGearsRarityLevelAndOptions()
        {
            LoadSets();

            // 401 belongs to set 2 and is ignored. Jab 102 has rarity 4, hook 202 has rarity 3 at
            // level 30, and uppercut 302 has rarity 3 at level 10.
            GearSetItem set = GearSetTable.Instance.GetGearSet(new List<GearItem> { Gear(102, 4), Gear(202, 3, 30), Gear(401, 5), Gear(302, 3, 10) });

            // Rarity 3 is the lowest of the three gears. Level 10 comes from 302, the rarity-3
            // gear at the lower level, not from 102's level 1, and rarity 3 holds only option 13.
            Assert.Equal((1, 3, 10), (set.SetId, set.Rarity, set.Level));
            Assert.Equal(13, Assert.Single(set.Options).OptionID);
        }

        [Fact]
        public void GetGearSetNeedsAllThreeCategoriesOfOneSet()
        {
            LoadSets();

            // Jab and hook pieces of set 1 alone complete nothing, even with extra gear.
            Assert.Null(GearSetTable.Instance.GetGearSet(new List<GearItem> { Gear(101, 2), Gear(102, 4), Gear(201, 2), Gear(401, 5) }));
        }

        [Fact]
        public void GetOptionsFallsBackToTheNearestLowerRarity()
        {
            LoadSets();
            GearSetData set = GearSetTable.Instance.Get(1);

            // Rarity 4 has no options, so it takes rarity 3's. Rarity 0 is below every row, so it
            // gets rarity 1's. The repeated rarity-5 row still gives 15 once, and set 2 gives
            // null.
            Assert.Equal(new[] { 13 }, set.GetOptions(4));
            Assert.Equal(new[] { 11 }, set.GetOptions(0));
            Assert.Equal(new[] { 15, 16 }, set.GetOptions(5).OrderBy(x => x));
            Assert.Null(GearSetTable.Instance.Get(2).GetOptions(5));
        }

        [Fact]
        public void GetProgressCountsDistinctCategoriesHeld()
        {
            LoadSets();

            // Jab and hook are held. The second jab and set 2's 401 add nothing, and the null
            // entry is skipped, giving 2 of 3.
            float progress = GearSetTable.Instance.Get(1).GetProgress(new List<GearItem> { Gear(101, 2), Gear(102, 4), Gear(201, 2), Gear(401, 5), null });

            Assert.Equal(2f / 3f, progress);
            // A set built without the table that names only jab targets still divides by three
            // categories.
            Assert.Equal(1f / 3f, new GearSetData { Target_Jab = "101,102" }.GetProgress(new List<GearItem> { Gear(101, 2) }));
        }

        [Fact]
        public void GetTargetItemAndMinItemGiveHighestAndLowestRarity()
        {
            LoadSets();
            GearSetData set = GearSetTable.Instance.Get(1);

            // Of jab targets 101 (rarity 2) and 102 (rarity 4), the highest is 102 and the lowest
            // is 101. A category without targets gives 0.
            Assert.Equal(102, set.GetTargetItem(TargetCategory.Jab));
            Assert.Equal(101, set.GetTargetMinItem(TargetCategory.Jab));
            Assert.Equal(0, GearSetTable.Instance.Get(2).GetTargetItem(TargetCategory.Hook));
            Assert.Equal(102, new GearSetData { Target_Jab = "101,102" }.GetTargetItem(TargetCategory.Jab));
            Assert.Equal(101, new GearSetData { Target_Jab = "101,102" }.GetTargetMinItem(TargetCategory.Jab));
        }

        [Fact]
        public void SequencesSplitOnCommas()
        {
            LoadSets();

            // Each part is trimmed of the spaces around its commas. A set without SequenceName
            // gives an empty list, not null.
            Assert.Equal(new[] { "intro", "swap", "outro" }, GearSetTable.Instance.Get(2).Sequences);
            Assert.Empty(GearSetTable.Instance.Get(1).Sequences);
        }

        [Fact]
        public void SeasonSetAndSortedSets()
        {
            LoadSets();

            // The Season element names the season set, and sorting orders sets by ID even though
            // the file lists set 2 first.
            Assert.Equal(2, GearSetTable.Instance.GetSeasonSet().ID);
            Assert.Equal(new[] { 1, 2 }, GearSetTable.Instance.GetSortedGearSetDatas().Select(s => s.ID));
        }

        [Fact]
        public void DuplicateSetIdsFailListingEachConflict()
        {
            string message;
            // Each ID appears twice, and the failure lists both conflicts rather than stopping at
            // the first.
            bool ok = TableFiles.TryLoad(GearSetTable.Instance, @"<GearSetTable><GearSets>
  <Data ID=""1"" /><Data ID=""2"" /><Data ID=""1"" /><Data ID=""2"" />
</GearSets><GearSetOptions /></GearSetTable>", out message, checkValidity: true);

            Assert.False(ok);
            Assert.Contains("Build Failed : GearSetTable.xml", message);
            Assert.Contains("ID = 1", message);
            Assert.Contains("ID = 2", message);
        }
    }

    public class OmegaLaboratoryTests
    {
        private static void LoadLaboratory()
        {
            GearSetTests.LoadSets();
            TableFiles.Load(OmegaLaboratoryTable.Instance, @"<OmegaLaboratoryTable><OmegaLaboratoryList>
  <Data ID=""1"" OmegaSetID=""1"" OptionID_Superior=""11"" OptionID_Unique=""13"" OptionID_Epic=""16"" OptionID_Legendary=""15"" />
</OmegaLaboratoryList></OmegaLaboratoryTable>");
        }

        [Fact]
        public void OmegaSetEffectAndOptionByRarity()
        {
            LoadLaboratory();
            OmegaLaboratoryTable table = OmegaLaboratoryTable.Instance;

            // Unique gives OptionID_Unique, 13, and a set without a laboratory row gives 0.
            Assert.Equal(13, table.GetOmegaSetEffect(1, Rarity.Unique));
            Assert.Equal(0, table.GetOmegaSetEffect(2, Rarity.Unique));
            // Rarity 6 gives OptionID_Epic, 16, and rarity 3 gives 0. An unknown set or a null
            // OmegaSet gives a null option.
            Assert.Equal(16, table.GetOmegaSetOptionID(new OmegaSet { set_id = 1, rarity = 6 }));
            Assert.Equal(16, table.GetOmegaSetOption(new OmegaSet { set_id = 1, rarity = 6 }).OptionID);
            Assert.Equal(0, table.GetOmegaSetOptionID(new OmegaSet { set_id = 1, rarity = 3 }));
            Assert.Null(table.GetOmegaSetOption(new OmegaSet { set_id = 5, rarity = 6 }));
            Assert.Null(table.GetOmegaSetOption(null));
        }

        [Fact]
        public void InventoryGearSetRarityIsTheLowestBestPerCategory()
        {
            LoadLaboratory();
            List<ExperienceData> inventory = new[] { 101, 102, 201, 302, 301, 401 }.Select(id => new ExperienceData { ExperienceSubType = id }).ToList();

            // The best gear per category is jab 102 at rarity 4, hook 201 at rarity 2 and uppercut
            // 302 at rarity 3 (over 301). The lowest of these, 2, is the set rarity.
            Assert.Equal(2, OmegaLaboratoryTable.Instance.GetInventoryGearSetRarity(inventory, 1));
            // Removing both uppercut pieces leaves a category empty, so the set rarity drops to 0.
            inventory.RemoveAll(e => e.ExperienceSubType / 100 == 3);
            Assert.Equal(0, OmegaLaboratoryTable.Instance.GetInventoryGearSetRarity(inventory, 1));
        }

        [Fact]
        public void TargetGearIsTheBestOfTheCategory()
        {
            LoadLaboratory();

            // Of the owned jab targets 101 and 102, the higher rarity, 102, wins. Owning only set
            // 2's 401 gives null.
            Assert.Equal(102, OmegaLaboratoryTable.Instance.GetTargetGear(new HashSet<int> { 101, 102, 201, 401 }, 1, TargetCategory.Jab).itemID);
            Assert.Null(OmegaLaboratoryTable.Instance.GetTargetGear(new HashSet<int> { 401 }, 1, TargetCategory.Jab));
        }

        [Fact]
        public void MinGearIsTheSetsLowestRarityItemOfTheCategory()
        {
            LoadLaboratory();

            // 301 has rarity 1, lower than 302's rarity 3. Set 2 has no uppercut targets and set 7
            // does not exist, so both give null.
            Assert.Equal(301, OmegaLaboratoryTable.Instance.GetMinGear(1, TargetCategory.Uppercut).itemID);
            Assert.Null(OmegaLaboratoryTable.Instance.GetMinGear(2, TargetCategory.Uppercut));
            Assert.Null(OmegaLaboratoryTable.Instance.GetMinGear(7, TargetCategory.Jab));
        }
    }
}
