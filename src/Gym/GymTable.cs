/*
 * Loads gym training data and computes training results from it. Build indexes the deserialized
 * container: training goods grouped by kind with one row per level, a stat-to-goods map that
 * rejects a stat claimed by two kinds, slot rows by index, required exp per stat level, and
 * great-success rows whose rates are summed for weighted picks. The query methods read these
 * tables for stat caps, synergy bonuses from goods placed in slots, experience and durability
 * after a training step, and the gym point cost, with several formulas also reading ConstantTable.
 * Release empties the collections.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Common;
using Evdebex.Constants;
using Evdebex.GameItem;
using Evdebex.Stat;
using Evdebex.Xml;

namespace Evdebex.Gym
{
    public class GymTable : BaseTable<int, TrainingCharcterData, GymContainer, GymTable>
    {
        #region Private Resource

        /// <summary>
        /// Goods kind mapped to its rows in container order, one per level. Level lookups search
        /// this list, and the single-argument GetTrainingGoodsData returns its first row.
        /// </summary>
        private Dictionary<int, List<TrainingGoodsData>> TrainingGoodsList_ = new Dictionary<int, List<TrainingGoodsData>>();
        private Dictionary<int, SportsGoodsSlotData> SportsGoodsSlot_ = new Dictionary<int, SportsGoodsSlotData>();
        private List<SportsGoodsSynergyData> SportsGoodsSynergy_ = new List<SportsGoodsSynergyData>();
        private List<GreatSuccessData> GreatSuccess_ = new List<GreatSuccessData>();
        private List<TrainingCharcterData> TrainingCharcter_ = new List<TrainingCharcterData>();
        private Dictionary<int, int> TrainingStatsLevelExp_ = new Dictionary<int, int>();
        /// <summary>
        /// Each stat maps to the one goods kind that trains it, and Build fails if a second kind
        /// claims the same stat.
        /// </summary>
        private Dictionary<StatType, int> CharacterStatGoods_ = new Dictionary<StatType, int>();

        /// <summary>
        /// Seeded from UTC ticks cast to int, which keeps only the low 32 bits of the tick count.
        /// </summary>
        private System.Random randomSeed = new System.Random((int)System.DateTime.UtcNow.Ticks);

        /// <summary>
        /// Sum of every great-success SelectRate; it is the exclusive upper bound for the pivot in
        /// GetGreatSuccess.
        /// </summary>
        private int total_select_rate;

        #endregion Private Resource

        /// <summary>
        /// Returns false on a duplicate stat owner and leaves the tables partly filled. Duplicate
        /// slot indexes or levels make Dictionary.Add throw.
        /// </summary>
        protected override bool Build(ref string message, GymContainer container, bool checkValidity = false)
        {
            foreach (var data in container.items3)
            {
                List<TrainingGoodsData> relationGoodInfo = null;
                if (TrainingGoodsList_.TryGetValue(data.GoodsKind, out relationGoodInfo) == false)
                {
                    relationGoodInfo = new List<TrainingGoodsData>();
                    relationGoodInfo.Add(data);
                    TrainingGoodsList_.Add(data.GoodsKind, relationGoodInfo);
                }
                else
                {
                    relationGoodInfo.Add(data);
                }

                foreach (var stat in data.GoodsStats)
                {
                    int goods_id = 0;
                    if (CharacterStatGoods_.TryGetValue(stat, out goods_id))
                    {
                        // Rows of the same kind at other levels list the same stats again, so a
                        // repeat from the same kind is accepted.
                        if (data.GoodsKind == goods_id)
                            continue;
                        else //에러 (서로 다른 Goods가 같은 stat 를 담당하고 있음)
                        {
                            message += string.Format("Build Failed : GymTable\n");
                            message += string.Format("  [Cause: Goods ID:{0}, Stat:{1} is Duplicate!]\n", goods_id, stat);
                            return false;
                        }
                    }
                    CharacterStatGoods_[stat] = data.GoodsKind;
                }
            }

            foreach (var data in container.items4)
            {
                SportsGoodsSlot_.Add(data.SlotIdx, data);
            }

            // Keeps the container's list itself rather than a copy.
            TrainingCharcter_ = container.items;

            foreach (var data in container.items2)
            {
                TrainingStatsLevelExp_.Add(data.Level, data.RequireExp);
            }

            SportsGoodsSynergy_ = container.items5;
            GreatSuccess_ = container.items6;

            // Reset before summing so the total reflects only the rows just loaded.
            total_select_rate = 0;
            GreatSuccess_.ForEach(x => {
                total_select_rate += x.SelectRate;
            });

            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, GymTable.items.Count);
            return true;
        }


        /// <summary>
        /// GoodsStats and GoodsStatsCapacity are parallel lists, and the capacity at the stat's
        /// index is the cap. Returns 0 when the stat has no goods, the level has no row, or the row
        /// does not list the stat.
        /// </summary>
        public int GetStatMaxLevelByGoods(StatType stat, int goods_level)
        {
            int goods_id = 0;
            if (CharacterStatGoods_.TryGetValue(stat, out goods_id) == false)
                return 0;

            TrainingGoodsData data = this.GetTrainingGoodsData(goods_id, goods_level);
            if (data == null)
                return 0;

            int ret = 0;
            for (int i = 0; i < data.GoodsStats.Count; i++)
            {
                if (data.GoodsStats[i] == stat)
                {
                    ret = data.GoodsStatsCapacity[i];
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The character cap is checked first, so it wins when both caps are reached. With a
        /// character cap of 10 and a goods cap of 8, level 8 gives LimitGoods and level 10 gives
        /// LimitCharacter.
        /// </summary>
        public GymError IsStatMaxLevel(int character_id, StatType stat, int stat_level, int goods_level)
        {
            if (GetTrainingCharcter(character_id, stat) <= stat_level)
                return GymError.LimitCharacter;

            if (GetStatMaxLevelByGoods(stat, goods_level) <= stat_level)
                return GymError.LimitGoods;

            return GymError.Success;
        }

        /// <summary>
        /// Returns the cap that the level has reached, or the level unchanged. With caps 10 and 8,
        /// level 9 returns 8 and level 5 returns 5.
        /// </summary>
        public int GetStatMaxLevel(int character_id, StatType stat, int stat_level, int goods_level)
        {
            if (GetTrainingCharcter(character_id, stat) <= stat_level)
                return GetTrainingCharcter(character_id, stat);

            if (GetStatMaxLevelByGoods(stat, goods_level) <= stat_level)
                return GetStatMaxLevelByGoods(stat, goods_level);

            return stat_level;
        }

        /// <summary>
        /// Returns 0 for an unknown character or stat, so any non-negative level counts as having
        /// reached the character cap.
        /// </summary>
        public int GetTrainingCharcter(int character_id, StatType stat)
        {
            TrainingCharcterData characterData = TrainingCharcter_.Find(x => x.TrainingCharacterID == character_id);

            if (characterData == null)
                return 0;

            StatItem statItem = null;
            if (characterData.CharacterStats.TryGetValue(stat, out statItem) == false)
                return 0;

            return statItem.STAT_LEVEL;
        }

        public TrainingCharcterData GetTrainingCharacterData(int character_id)
        {
            return TrainingCharcter_.Find(x => x.TrainingCharacterID == character_id);
        }

        public List<TrainingCharcterData> GetTrainingCharacterData()
        {
            return TrainingCharcter_;
        }

        public Dictionary<int, int> TrainingStatsLevelExp { get { return TrainingStatsLevelExp_; } }

        /// <summary>
        /// Weighted pick: a pivot in [0, total) walks the rows, subtracting each rate. For example,
        /// with rates 10, 30 and 60 and a pivot of 35, the first row leaves 25, and the second row,
        /// whose 30 is above 25, is picked. Returns null when no row wins.
        /// </summary>
        public GreatSuccessData GetGreatSuccess()
        {
            // Next excludes its upper bound. When all rates are zero it returns 0, no row's rate
            // exceeds that, and the method returns null.
            int pivot = randomSeed.Next(0, total_select_rate);

            foreach (var great_data in GreatSuccess_)
            {
                if (great_data.SelectRate > pivot)
                    return great_data;

                pivot -= great_data.SelectRate;
            }
            return null;
        }

        /// <summary>
        /// Tallies how many slots hold each goods id. A synergy applies when every id in its
        /// combination is present at least the required number of times, and the percentages of all
        /// applying synergies that target goods_id are added. For example, slots [5, 5, 7] meet a
        /// combination of {5: 2, 7: 1}, so a 10 percent synergy targeting 7 adds 10.
        /// </summary>
        public double GetSynergyPercentage(List<int> gym_slot, int goods_id)
        {
            double ret = 0.0;

            Dictionary<int, int> goods_count = new Dictionary<int, int>();
            foreach (var id in gym_slot)
                Evdebex.Common.CommonLogicFunc.IncrementCount(goods_count, id, 1);

            foreach (var synergy in SportsGoodsSynergy_)
            {
                bool combinationMet = true;
                foreach (var e in synergy.SynergyCombination)
                {
                    int searched = 0;
                    if (goods_count.TryGetValue(e.Key, out searched) == false)
                    {
                        combinationMet = false;
                        break;
                    }
                    else
                    {
                        if (searched < e.Value)
                        {
                            combinationMet = false;
                            break;
                        }
                    }
                }

                if (combinationMet)
                {
                    if (synergy.SynergyTarget.Contains(goods_id))
                    {
                        ret += synergy.SynergyPercentage;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the kind's first row whatever its level, or null when the kind is unknown or has
        /// no rows.
        /// </summary>
        public TrainingGoodsData GetTrainingGoodsData(int GoodsKind)
        {
            List<TrainingGoodsData> data = null;

            if (TrainingGoodsList.TryGetValue(GoodsKind, out data) == false)
                return null;

            if (data == null || data.Count == 0)
                return null;
            return data[0];
        }

        /// <summary>
        /// Number of rows for the kind, one per level, or 0 when unknown.
        /// </summary>
        public int GetTrainingGoodsDataMaxCount(int GoodsKind)
        {
            List<TrainingGoodsData> data = null;

            if (TrainingGoodsList.TryGetValue(GoodsKind, out data) == false)
                return 0;

            if (data == null || data.Count == 0)
                return 0;
            return data.Count;
        }

        /// <summary>
        /// Returns null when the kind is unknown or has no row at that level.
        /// </summary>
        public TrainingGoodsData GetTrainingGoodsData(int GoodsKind, int Level)
        {
            List<TrainingGoodsData> data = null;

            if (TrainingGoodsList.TryGetValue(GoodsKind, out data) == false)
                return null;

            return data.Find(x => x.Level == Level);
        }


        public Dictionary<int, List<TrainingGoodsData>> TrainingGoodsList { get { return TrainingGoodsList_; } }

        public Dictionary<int, SportsGoodsSlotData> SportsGoodsSlot { get { return SportsGoodsSlot_; } }

        /// <summary>
        /// Cost is base times slots, minus the discount times (slots - criteria + 1) once slots
        /// reach the criteria. With base 10, discount 2 and criteria 3, two slots cost 20 and four
        /// slots cost 40 - 2 * 2 = 36.
        /// </summary>
        public int GetRequiredGymPointForTraining(int full_slot_count)
        {
            int base_demand_gym_point = (int)ConstantTable.Items[ConstantsType.BaseDemandGymPointValue];
            int slot_cnt = full_slot_count;

            int Discount_off = (int)ConstantTable.Items[ConstantsType.GymPointDiscountHandler];
            int Applied_Slot_cnt = (int)ConstantTable.Items[ConstantsType.GymPointDiscountCriteria];

            return base_demand_gym_point * slot_cnt - (Discount_off) * (slot_cnt < Applied_Slot_cnt ? 0 : ((slot_cnt) - (Applied_Slot_cnt - 1)));
        }

        /// <summary>
        /// Takes a 1-based slot number over slots where 0 marks an empty slot. It removes the empty
        /// slots and shifts the index by the empties before it. For example, [3, 0, 4, 3] with
        /// slot_no 4 becomes [3, 4, 3] with index 2.
        /// </summary>
        public int GetExpAfterTrainingByClient(Dictionary<int, int> last_percent, List<int> gym_slot, int slot_no, int goods_level, int durability, double GreatSuccessPoint = 1.0)
        {
            List<int> temp_gym_slot = new List<int>();
            int new_slot_no = slot_no - 1;
            int zero_cnt = 0;

            for (int i = 0; i < gym_slot.Count; ++i)
            {
                if (gym_slot[i] == 0)
                {
                    if (i < new_slot_no)
                        zero_cnt++;

                    continue;
                }

                temp_gym_slot.Add(gym_slot[i]);
            }

            new_slot_no = new_slot_no - zero_cnt;
            return GetExpAfterTraining(last_percent, temp_gym_slot, new_slot_no, goods_level, durability, GreatSuccessPoint);
        }

        /// <summary>
        /// slot_no is a 0-based index into a list without empty slots. Reads this goods' carried
        /// percentage from last_percent, 100 on first use. It subtracts the penalties, floors the
        /// result at 0, and writes it back, so successive calls sharing the dictionary accumulate
        /// the reductions.
        /// </summary>
        public int GetExpAfterTraining(Dictionary<int, int> last_percent, List<int> gym_slot, int slot_no, int goods_level, int durability, double GreatSuccessPoint = 1.0)
        {
            if (gym_slot.Count <= slot_no || slot_no < 0)
                return 0;

            int goods_id = gym_slot[slot_no];
            TrainingGoodsData goods_data = GetTrainingGoodsData(goods_id, goods_level);
            if (goods_data == null)
                return 0;

            int plus_count = 1;
            int latest_num = slot_no;
            // Counts this goods' uses up to and including this slot, and records the index of the
            // nearest earlier use.
            for (int i = 0; i < slot_no; ++i)
            {
                if (gym_slot[i] == goods_id)
                {
                    latest_num = i;
                    plus_count++;
                }
            }

            int SameSportsGoodsTrainingDistancePenalty = 0;
            // The gap to the nearest earlier use picks the distance penalty. A gap of 0 means no
            // earlier use, and gaps above 4 get no penalty.
            switch (slot_no - latest_num)
            {
                case 1: SameSportsGoodsTrainingDistancePenalty = (int)ConstantTable.Items[ConstantsType.SameSportsGoodsTrainingDistancePenalty_0]; break;
                case 2: SameSportsGoodsTrainingDistancePenalty = (int)ConstantTable.Items[ConstantsType.SameSportsGoodsTrainingDistancePenalty_1]; break;
                case 3: SameSportsGoodsTrainingDistancePenalty = (int)ConstantTable.Items[ConstantsType.SameSportsGoodsTrainingDistancePenalty_2]; break;
                case 4: SameSportsGoodsTrainingDistancePenalty = (int)ConstantTable.Items[ConstantsType.SameSportsGoodsTrainingDistancePenalty_3]; break; //4칸 차이
                case 0: default: break; //0 칸차이
            }


            double SportingGoodsTrainingPower = goods_data.TrainingPower;

            int SameSportsGoodsOverCombinationPenalty = 0;
            if (plus_count >= (int)ConstantTable.Items[ConstantsType.SameSportsGoodsOverCombinationCnt])
                SameSportsGoodsOverCombinationPenalty = (int)ConstantTable.Items[ConstantsType.SameSportsGoodsOverCombinationPenalty];


            double Synergy_Percentage = GetSynergyPercentage(gym_slot, goods_id); //기구 시너지 적용할 시
            double GreatSuccessPercentage = GreatSuccessPoint;

            double BreakdownPenaltyPoint = 1.0f;

            // Durability 0 swaps the neutral multiplier for the breakdown handler constant.
            if (durability == 0)
                BreakdownPenaltyPoint = ConstantTable.Items[ConstantsType.BreakdownSportsGoodsTrainingHandler];

            int C_value = 0;
            if (last_percent.TryGetValue(goods_id, out C_value) == false)
                C_value = 100;


            C_value = System.Math.Max(C_value - SameSportsGoodsTrainingDistancePenalty - SameSportsGoodsOverCombinationPenalty, 0);

            last_percent[goods_id] = C_value;

            // The percentage plus synergy is clamped at 0 and truncated to an int before scaling.
            // For example, power 50, C 80 and synergy 10.5 give 90 * 0.01 = 0.9, and 50 * 0.9 = 45
            // at multipliers of 1.
            return (int)(SportingGoodsTrainingPower * ((int)(System.Math.Max((C_value + Synergy_Percentage), 0.0)) * 0.01) * GreatSuccessPercentage * BreakdownPenaltyPoint);
        }

        /// <summary>
        /// Durability loss is the goods' damage plus a cycle damage spread over the slot count
        /// minus a controller, with the divisor held at 1 or more. For example, b = 2, a = 6, A = 5
        /// and w = 2 give 2 + 6 / 3 = 4.
        /// </summary>
        public int GetDurabilityAfterTraining(int goods_id, int goods_level, int slot_count)
        {
            TrainingGoodsData goods_data = GetTrainingGoodsData(goods_id, goods_level);
            if (goods_data == null)
                return 0;


            double b = goods_data.DamagePoint;
            double a = ConstantTable.Items[ConstantsType.SportsGoodsOneCycleTrainingDamage];
            double A = slot_count;
            double w = ConstantTable.Items[ConstantsType.SportsGoodsDamageEfficiencyController];

            return (int)MathExt.RoundUp(b + a / System.Math.Max(A - w, 1.0));
        }

        /// <summary>
        /// Uses the indexer, so a stat with no goods throws KeyNotFoundException instead of
        /// returning 0.
        /// </summary>
        public int GetGoodsID(Evdebex.Stat.StatType type)
        {
            return CharacterStatGoods_[type];
        }

        /// <summary>
        /// Counts distinct goods kinds, not rows.
        /// </summary>
        public int GetMaxSportingGoods()
        {
            return TrainingGoodsList_.Keys.Count;
        }

        /// <summary>
        /// The training character, synergy and great-success lists are the container's own lists,
        /// so clearing them empties those lists too.
        /// </summary>
        public override void Release()
        {
            TrainingCharcter_.Clear();
            TrainingStatsLevelExp_.Clear();
            TrainingGoodsList_.Clear();
            SportsGoodsSlot_.Clear();
            SportsGoodsSynergy_.Clear();
            GreatSuccess_.Clear();
            CharacterStatGoods_.Clear();
            items.Clear();
        }
    }
}
