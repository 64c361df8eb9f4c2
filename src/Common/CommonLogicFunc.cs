using System;
using System.Collections.Generic;

namespace Evdebex.Common
{
    public static class CommonLogicFunc
    {
        /// <summary>
        /// Adds amount to counts[key], starting from 0 for a new key.
        /// </summary>
        public static void IncrementCount(Dictionary<int, int> counts, int key, int amount)
        {
            int count;
            counts.TryGetValue(key, out count);
            counts[key] = count + amount;
        }
    }

    public static class MathExt
    {
        public static double RoundUp(double value)
        {
            return Math.Ceiling(value);
        }
    }
}
