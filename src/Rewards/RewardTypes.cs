/*
 * Defines the single-letter string codes that name reward kinds, with IsCash to test for the cash
 * code.
 */
namespace Evdebex.Rewards
{
    public static class RewardTypes
    {
        /// <summary>
        /// All codes are distinct uppercase letters, so a type is identified by one plain string
        /// comparison.
        /// </summary>
        public const string REWARD_ITEM = "I";
        public const string REWARD_GOLD = "G";
        public const string REWARD_CASH = "C";
        public const string REWARD_AP = "A";
        public const string REWARD_NONE = "N";
        public const string REWARD_TP = "X";
        public const string REWARD_COACH = "H";
        public const string REWARD_SKILL = "S";
        public const string REWARD_GACHA_TICKET = "T";
        public const string REWARD_GACHA_MAIL = "P";
        public const string REWARD_FRIEND_POINT = "Z";
        public const string REWARD_SURVIVAL_MATCH_AP = "R";
        public const string REWARD_SPIRIT_GOLD = "K"; // 스피릿머니
        public const string REWARD_RANKER_MATCH_POINT = "Q";
        public const string REWARD_GEAR_SELECT = "W";
        public const string REWARD_GLOVE_OPTION_CHANGE = "U";
        public const string REWARD_STAT_LEVEL_UP = "L"; // 스텟레벨업 보상
        public const string REWARD_VIP = "V";
        public const string REWARD_BOX = "E";
        public const string REWARD_SCOIN = "B";
        public const string REWARD_BEGINNER_SUPERRICH = "M";
        public const string REWARD_STAFF = "F";
        public const string REWARD_GYM_POINT = "Y";
        public const string REWARD_PROFILE = "O";
        

        #region Util
        public static bool IsCash(string type)
        {
            // Null gives false, and the comparison is ordinal and case-sensitive, so "c" does not
            // count as cash.
            return type != null && type.Equals(RewardTypes.REWARD_CASH);
        }
        #endregion
    }
}
