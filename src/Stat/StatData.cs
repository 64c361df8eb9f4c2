using System;
using System.Collections.Generic;

namespace Evdebex.Stat
{
    /// <summary>
    /// Numbered as the ConstantsType Max* entries (MaxPowerJab = 1 … MaxRecovery = 23).
    /// </summary>
    public enum StatType
    {
        POWER_JAB = 1,
        POWER_HOOK = 2,
        POWER_UPPERCUT = 3,
        RESIST_JAB = 4,
        RESIST_HOOK = 5,
        RESIST_UPPERCUT = 6,
        COMBINATION_JAB = 7,
        COMBINATION_HOOK = 8,
        COMBINATION_UPPERCUT = 9,
        SPEED_DOWN_JAB = 10,
        SPEED_DOWN_HOOK = 11,
        SPEED_DOWN_UPPERCUT = 12,
        COMBINATION_DOWN_JAB = 13,
        COMBINATION_DOWN_HOOK = 14,
        COMBINATION_DOWN_UPPERCUT = 15,
        CRITICAL_JAB = 16,
        CRITICAL_HOOK = 17,
        CRITICAL_UPPERCUT = 18,
        SPEED_JAB = 19,
        SPEED_HOOK = 20,
        SPEED_UPPERCUT = 21,
        HEALTH = 22,
        RECOVERY = 23,
    }

    public class StatItem
    {
        public StatType STAT_ID { get; set; }
        public int STAT_LEVEL { get; set; }
    }

    /// <summary>
    /// One StatItem per StatType, keyed by the type; in JSON, an object keyed by the stat names.
    /// </summary>
    public class StatData : Dictionary<StatType, StatItem>
    {
        public StatData()
        {
        }

        /// <summary>
        /// Holds every StatType at the given level.
        /// </summary>
        public StatData(int level)
        {
            foreach (StatType type in Enum.GetValues(typeof(StatType)))
            {
                UpdateStat(type, level);
            }
        }

        public void UpdateStat(StatItem item)
        {
            this[item.STAT_ID] = item;
        }

        public void UpdateStat(StatType type, int level)
        {
            UpdateStat(new StatItem { STAT_ID = type, STAT_LEVEL = level });
        }
    }

    /// <summary>
    /// A stat a coach can train.
    /// </summary>
    public class TrainableStat
    {
    }
}
