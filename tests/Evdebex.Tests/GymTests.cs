/*
 * Checks the gym table's stat caps, gym-point cost, durability, training exp, synergy,
 * great-success picks, goods lookups and training characters against inline XML. Every test first
 * runs LoadAll, which fills the constant, item, preset and gym singletons, so each expected number
 * follows from the values written there. Gym wraps a goods fragment and an optional great-success
 * fragment in a fixed gym document. That lets the failure tests add a bad goods row and read the
 * message TryLoad returns.
 */
using System.Collections.Generic;
using System.Linq;
using Evdebex.Constants;
using Evdebex.GameItem;
using Evdebex.GearPreset;
using Evdebex.Gym;
using Evdebex.Stat;
using Xunit;

namespace Evdebex.Tests
{
    public class GymTests
    {
        private const string Goods = @"
    <Data GoodsKind=""1"" Level=""1"" GoodsStats=""POWER_JAB,POWER_HOOK"" GoodsStatsCapacity=""10,20"" TrainingPower=""200"" DamagePoint=""2"" />
    <Data GoodsKind=""1"" Level=""2"" GoodsStats=""POWER_JAB,POWER_HOOK"" GoodsStatsCapacity=""15,25"" TrainingPower=""300"" DamagePoint=""3"" />
    <Data GoodsKind=""2"" Level=""1"" GoodsStats=""HEALTH"" GoodsStatsCapacity=""30"" TrainingPower=""100"" DamagePoint=""1"" />
    <Data GoodsKind=""3"" Level=""1"" GoodsStats=""SPEED_JAB,SPEED_HOOK,SPEED_UPPERCUT"" GoodsStatsCapacity=""5,0,3"" TrainingPower=""50"" DamagePoint=""1"" />";

        /// <summary>
        /// Synergy row 1 needs kinds 1 and 2 and targets kind 1; row 2 lists kind 2 twice, and the
        /// synergy test expects it to count only when two kind-2 slots are present.
        /// </summary>
        private static string Gym(string goods, string success = @"<Data SelectRate=""100"" GreatSuccessPoint=""1.5"" />")
        {
            return @"<GymTable>
  <TrainingCharcterData>
    <Data TrainingCharacterID=""100"" MaxPowerJab=""8"" MaxPowerHook=""30"" MaxSpeedUppercut=""11"" MaxHealth=""50"" MaxCombinationDownHook=""7"" Gloves_MainPreset_ID=""900"" Skin=""501"" Hair=""502"" Top=""503"" />
    <Data TrainingCharacterID=""101"" MaxPowerJab=""1"" Gloves_MainPreset_ID=""0"" Skin=""501"" />
  </TrainingCharcterData>
  <TrainingStatsLevelExpData>
    <Data Level=""1"" RequireExp=""0"" />
    <Data Level=""2"" RequireExp=""100"" />
  </TrainingStatsLevelExpData>
  <TrainingGoodsData>" + goods + @"
  </TrainingGoodsData>
  <SportsGoodsSlotData>
    <Data SlotIdx=""1"" InitialUnlock=""true"" Show=""true"" UnlockPriceType=""G"" UnlockPrice=""0"" />
    <Data SlotIdx=""2"" InitialUnlock=""false"" Show=""true"" UnlockPriceType=""C"" UnlockPrice=""300"" />
  </SportsGoodsSlotData>
  <SportsGoodsSynergyData>
    <Data ID=""1"" SynergyCombination=""1,2"" SynergyTarget=""1"" SynergyPercentage=""5.5"" />
    <Data ID=""2"" SynergyCombination=""2,2,0"" SynergyTarget=""2,0"" SynergyPercentage=""50"" />
  </SportsGoodsSynergyData>
  <GreatSuccessData>" + success + @"</GreatSuccessData>
</GymTable>";
        }

        /// <summary>
        /// A null argument keeps Gym's one default great-success row with SelectRate 100. The
        /// character test expects glove preset 900 to become item 7001 at level 3, and Skin 501 and
        /// Top 503 to become costumes, so those preset and item rows are loaded here too.
        /// </summary>
        private static GymTable LoadAll(string success = null)
        {
            // The cost, durability and exp expectations below are worked out from exactly these
            // values; changing one means recomputing those asserts.
            TableFiles.Load(ConstantTable.Instance, @"<ConstantTable><ConstantList>
    <Data Type=""BaseDemandGymPointValue"" Value=""10"" />
    <Data Type=""GymPointDiscountHandler"" Value=""2"" />
    <Data Type=""GymPointDiscountCriteria"" Value=""3"" />
    <Data Type=""SportsGoodsOneCycleTrainingDamage"" Value=""10"" />
    <Data Type=""SportsGoodsDamageEfficiencyController"" Value=""3"" />
    <Data Type=""SameSportsGoodsTrainingDistancePenalty_0"" Value=""20"" />
    <Data Type=""SameSportsGoodsTrainingDistancePenalty_1"" Value=""10"" />
    <Data Type=""SameSportsGoodsTrainingDistancePenalty_2"" Value=""5"" />
    <Data Type=""SameSportsGoodsTrainingDistancePenalty_3"" Value=""2"" />
    <Data Type=""SameSportsGoodsOverCombinationPenalty"" Value=""10"" />
    <Data Type=""SameSportsGoodsOverCombinationCnt"" Value=""3"" />
    <Data Type=""BreakdownSportsGoodsTrainingHandler"" Value=""0.5"" />
</ConstantList></ConstantTable>");
            TableFiles.Load(GameItemTable.Instance, @"<GameItemTable>
  <GearItemList><Data ItemID=""7001"" Rarity=""5"" /></GearItemList>
  <CostumeItemList><Data ItemID=""501"" /><Data ItemID=""503"" /></CostumeItemList>
</GameItemTable>");
            TableFiles.Load(GearsPresetTable.Instance, @"<GearsPresetTable><GearsPresetList>
    <Data PresetID=""900"" ItemID=""7001"" Rarity=""5"" Level=""3"" MaxLevel=""10"" />
</GearsPresetList></GearsPresetTable>");
            TableFiles.Load(GymTable.Instance, success == null ? Gym(Goods) : Gym(Goods, success));
            return GymTable.Instance;
        }

        [Fact]
        public void StatCapsReportTheCharacterLimitBeforeTheGoodsLimit()
        {
            GymTable gym = LoadAll();

            // POWER_HOOK is kind 1's second stat, with capacity 25 at level 2; SPEED_UPPERCUT is
            // kind 3's third stat, with capacity 3 at level 1.
            Assert.Equal(25, gym.GetStatMaxLevelByGoods(StatType.POWER_HOOK, 2));
            Assert.Equal(3, gym.GetStatMaxLevelByGoods(StatType.SPEED_UPPERCUT, 1));
            Assert.Equal(30, gym.GetTrainingCharcter(100, StatType.POWER_HOOK));
            // Level 12 is above both the character cap of 8 and the goods cap of 10, and the
            // character limit is the one reported.
            Assert.Equal(GymError.LimitCharacter, gym.IsStatMaxLevel(100, StatType.POWER_JAB, 12, 1));
            // Under the character cap of 30, the level-1 goods cap of 20 decides: reaching 20
            // already counts as LimitGoods, while 19 passes.
            Assert.Equal(GymError.LimitGoods, gym.IsStatMaxLevel(100, StatType.POWER_HOOK, 20, 1));
            Assert.Equal(GymError.Success, gym.IsStatMaxLevel(100, StatType.POWER_HOOK, 19, 1));
            // The expected values are the smallest of the level, the character cap and the goods
            // cap: 12 becomes 8, 22 becomes 20, and 19 stays.
            Assert.Equal(8, gym.GetStatMaxLevel(100, StatType.POWER_JAB, 12, 1));
            Assert.Equal(20, gym.GetStatMaxLevel(100, StatType.POWER_HOOK, 22, 1));
            Assert.Equal(19, gym.GetStatMaxLevel(100, StatType.POWER_HOOK, 19, 1));
        }

        [Fact]
        public void MissingCharacterGoodsOrLevelGiveCapZero()
        {
            GymTable gym = LoadAll();

            Assert.Equal(0, gym.GetTrainingCharcter(999, StatType.POWER_JAB));
            Assert.Equal(0, gym.GetStatMaxLevelByGoods(StatType.CRITICAL_JAB, 1));
            Assert.Equal(0, gym.GetStatMaxLevelByGoods(StatType.POWER_JAB, 9));
            // A missing character or goods level gives a cap of 0, so even level 0 counts as at
            // the limit.
            Assert.Equal(GymError.LimitCharacter, gym.IsStatMaxLevel(999, StatType.POWER_JAB, 0, 1));
            Assert.Equal(GymError.LimitGoods, gym.IsStatMaxLevel(100, StatType.POWER_HOOK, 0, 9));
        }

        [Fact]
        public void SecondGoodsKindClaimingAnOwnedStatFailsTheBuild()
        {
            LoadAll();
            string message;

            // Kind 4 claims POWER_HOOK, which kind 1 already lists; the message names the existing
            // owner, kind 1.
            bool ok = TableFiles.TryLoad(GymTable.Instance, Gym(Goods + @"
    <Data GoodsKind=""4"" Level=""1"" GoodsStats=""RECOVERY,POWER_HOOK"" GoodsStatsCapacity=""1,1"" />"), out message);

            Assert.False(ok);
            Assert.Contains("Build Failed", message);
            Assert.Contains("Goods ID:1, Stat:POWER_HOOK", message);
        }

        [Fact]
        public void GymPointCostAndDurabilityFollowTheConstants()
        {
            GymTable gym = LoadAll();

            // Two goods cost 20, twice BaseDemandGymPointValue 10. From three goods, the
            // GymPointDiscountCriteria value, the cost falls below that product: 28 instead of 30,
            // and 44 instead of 50.
            Assert.Equal(44, gym.GetRequiredGymPointForTraining(5));
            Assert.Equal(28, gym.GetRequiredGymPointForTraining(3));
            Assert.Equal(20, gym.GetRequiredGymPointForTraining(2));
            // With the first two arguments at 1, the result falls as the third grows (3 gives 12,
            // 5 gives 7, 6 gives 6); 9 as the second argument gives 0.
            Assert.Equal(7, gym.GetDurabilityAfterTraining(1, 1, 5));
            Assert.Equal(6, gym.GetDurabilityAfterTraining(1, 1, 6));
            Assert.Equal(12, gym.GetDurabilityAfterTraining(1, 1, 3));
            Assert.Equal(0, gym.GetDurabilityAfterTraining(1, 9, 5));
        }

        [Fact]
        public void TrainingExpGivesTheCommentExampleAndCarriesEfficiency()
        {
            GymTable gym = LoadAll();
            // The dictionary is shared across the three calls, so their order is part of the
            // expected numbers. Kind 2 at slot 0 earns 100, kind 1 after it earns 210, and the
            // kind-1 repeat earns 170, leaving entry 1 at 80.
            var last = new Dictionary<int, int>();
            var slots = new List<int> { 2, 1, 1 };

            Assert.Equal(100, gym.GetExpAfterTraining(last, slots, 0, 1, 10));
            Assert.Equal(210, gym.GetExpAfterTraining(last, slots, 1, 1, 10));
            Assert.Equal(170, gym.GetExpAfterTraining(last, slots, 2, 1, 10));
            Assert.Equal(80, last[1]);
            // A stored 100 for entry 1, with 0 and 3.0 as the last arguments, lifts slot 2 from
            // 170 to 255.
            Assert.Equal(255, gym.GetExpAfterTraining(new Dictionary<int, int> { [1] = 100 }, slots, 2, 1, 0, 3.0));
        }

        [Fact]
        public void TrainingExpLosesEfficiencyByDistanceAndCount()
        {
            GymTable gym = LoadAll();
            var last = new Dictionary<int, int>();
            var slots = new List<int> { 1, 1, 1 };

            // Kind 1 alone earns 200, its level-1 TrainingPower, then 160 and 100 as it repeats in
            // adjacent slots.
            Assert.Equal(200, gym.GetExpAfterTraining(last, slots, 0, 1, 10));
            Assert.Equal(160, gym.GetExpAfterTraining(last, slots, 1, 1, 10));
            Assert.Equal(100, gym.GetExpAfterTraining(last, slots, 2, 1, 10));
            // With fresh dictionaries, more kind-2 slots between two kind-1 slots raise the later
            // one's result: 190 for one slot between, 206 for three, 210 for four.
            Assert.Equal(190, gym.GetExpAfterTraining(new Dictionary<int, int>(), new List<int> { 1, 2, 1 }, 2, 1, 10));
            Assert.Equal(206, gym.GetExpAfterTraining(new Dictionary<int, int>(), new List<int> { 1, 2, 2, 2, 1 }, 4, 1, 10));
            Assert.Equal(210, gym.GetExpAfterTraining(new Dictionary<int, int>(), new List<int> { 1, 2, 2, 2, 2, 1 }, 5, 1, 10));
            // An index past the last slot, or 9 as the fourth argument, gives 0.
            Assert.Equal(0, gym.GetExpAfterTraining(last, slots, 3, 1, 10));
            Assert.Equal(0, gym.GetExpAfterTraining(last, slots, 0, 9, 10));
        }

        [Fact]
        public void ClientExpDropsEmptySlotsBeforeIndexing()
        {
            GymTable gym = LoadAll();
            var last = new Dictionary<int, int>();
            // A 0 marks an empty slot. Client indexes are one-based into this raw list, so 1, 4
            // and 6 reach the two kind-1 slots and the kind-2 slot.
            var slots = new List<int> { 1, 0, 0, 1, 0, 2 };

            Assert.Equal(210, gym.GetExpAfterTrainingByClient(last, slots, 1, 1, 10));
            Assert.Equal(170, gym.GetExpAfterTrainingByClient(last, slots, 4, 1, 10));
            Assert.Equal(100, gym.GetExpAfterTrainingByClient(last, slots, 6, 1, 10));
        }

        [Fact]
        public void SynergyAddsWhenTheSlotCountsMeetTheCombination()
        {
            GymTable gym = LoadAll();

            // {2,1} meets row 1 for target 1, giving 5.5. Target 2 needs the second kind-2 slot
            // that {2,1,2} adds, and {1,1} has no kind 2 at all.
            Assert.Equal(5.5, gym.GetSynergyPercentage(new List<int> { 2, 1 }, 1));
            Assert.Equal(0.0, gym.GetSynergyPercentage(new List<int> { 2, 1 }, 2));
            Assert.Equal(50.0, gym.GetSynergyPercentage(new List<int> { 2, 1, 2 }, 2));
            Assert.Equal(0.0, gym.GetSynergyPercentage(new List<int> { 1, 1 }, 1));
        }

        [Fact]
        public void GreatSuccessPicksOnlyTheTableRows()
        {
            GymTable gym = LoadAll();
            for (int i = 0; i < 50; i++)
                Assert.Equal(1.5, gym.GetGreatSuccess().GreatSuccessPoint);

            gym = LoadAll(@"<Data SelectRate=""10"" GreatSuccessPoint=""3"" />
    <Data SelectRate=""30"" GreatSuccessPoint=""2"" />
    <Data SelectRate=""60"" GreatSuccessPoint=""1"" />");
            var seen = new HashSet<double>();
            // The test relies on 2000 picks reaching every row, including the one with SelectRate
            // 10, and on no other point value ever appearing.
            for (int i = 0; i < 2000; i++)
                seen.Add(gym.GetGreatSuccess().GreatSuccessPoint);
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, seen.OrderBy(x => x));
        }

        [Fact]
        public void GoodsLookupsAnswerByKindLevelAndStat()
        {
            GymTable gym = LoadAll();

            // Called without a level, kind 1 answers with its level-1 row. The max count is the
            // number of levels a kind lists, and GetMaxSportingGoods counts the three kinds.
            Assert.Equal(1, gym.GetTrainingGoodsData(1).Level);
            Assert.Equal(300, gym.GetTrainingGoodsData(1, 2).TrainingPower);
            Assert.Null(gym.GetTrainingGoodsData(9));
            Assert.Null(gym.GetTrainingGoodsData(9, 1));
            Assert.Equal(2, gym.GetTrainingGoodsDataMaxCount(1));
            Assert.Equal(0, gym.GetTrainingGoodsDataMaxCount(9));
            Assert.Equal(2, gym.GetGoodsID(StatType.HEALTH));
            Assert.Equal(3, gym.GetMaxSportingGoods());
            Assert.Equal(300, gym.SportsGoodsSlot[2].UnlockPrice);
            Assert.Equal(100, gym.TrainingStatsLevelExp[2]);
            Assert.Equal(new[] { 5, 0, 3 }, gym.GetTrainingGoodsData(3).GoodsStatsCapacity);
        }

        [Fact]
        public void BadGoodsStatNameFailsTheLoadNamingKindAndLevel()
        {
            LoadAll();
            string message;

            // PUNCH is not a StatType; the message names the row by kind and level as "ID: 4, 2".
            bool ok = TableFiles.TryLoad(GymTable.Instance, Gym(@"
    <Data GoodsKind=""4"" Level=""2"" GoodsStats=""POWER_JAB,PUNCH"" GoodsStatsCapacity=""1,1"" />"), out message);

            Assert.False(ok);
            Assert.Contains("GoodsStats", message);
            Assert.Contains("ID: 4, 2", message);
        }

        [Fact]
        public void TrainingCharactersBuildStatsGloveAndCostume()
        {
            GymTable gym = LoadAll();
            TrainingCharcterData character = gym.GetTrainingCharacterData(100);

            // Max columns map to stats by name; CRITICAL_JAB has no column but is still present at
            // level 0.
            Assert.Equal(11, character.CharacterStats[StatType.SPEED_UPPERCUT].STAT_LEVEL);
            Assert.Equal(7, character.CharacterStats[StatType.COMBINATION_DOWN_HOOK].STAT_LEVEL);
            Assert.Equal(50, character.CharacterStats[StatType.HEALTH].STAT_LEVEL);
            Assert.Equal(0, character.CharacterStats[StatType.CRITICAL_JAB].STAT_LEVEL);
            // Preset 900 gives item 7001 at the preset's level 3, and the costume list puts that
            // glove before Skin 501 and Top 503. Hair 502 has no item row and is left out.
            Assert.Equal((7001, 3), (character.outfitGear.id, character.outfitGear.level));
            Assert.Equal(new[] { 7001, 501, 503 }, character.GetCostumeItems().Select(x => x.id));

            // Preset 0 gives no glove, so only Skin 501 remains.
            TrainingCharcterData bare = gym.GetTrainingCharacterData(101);
            Assert.Null(bare.outfitGear);
            Assert.Equal(new[] { 501 }, bare.GetCostumeItems().Select(x => x.id));
        }
    }
}
