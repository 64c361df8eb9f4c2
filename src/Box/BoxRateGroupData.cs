namespace Evdebex.Box
{
    /// <summary>
    /// One draw-table group: an inclusive min..max range mapped to a reward kind, amount and image.
    /// Fields are public and unchecked; read isValid before using the range.
    /// </summary>
    public class BoxRateGroupData
    {
        /// <summary>
        /// 最小値
        /// </summary>
        public int min;
        /// <summary>
        /// 最大値
        /// </summary>
        public int max;
        /// <summary>
        /// 種別ID
        /// </summary>
        public string kindId;
        /// <summary>
        /// 金額ID
        /// </summary>
        public string amountId;
        /// <summary>
        /// イメージ
        /// </summary>
        public string image;

        /// <summary>
        /// このデータが有効なのか？
        /// </summary>
        public bool isValid
        {
            // Zero counts as invalid, so a range such as 0..5 is rejected. A single-value range
            // like 3..3 passes because only min greater than max fails.
            get
            {
                // 最小値か最大値が不正ならだめ
                if (min <= 0)
                {
                    return false;
                }
                if ( max <= 0)
                {
                    return false;
                }
                // 最小値が最大値よりも大きい数になっていたらアウト
                if (min > max)
                {
                    return false;
                }

                return true;
            }
        }
    }
}
