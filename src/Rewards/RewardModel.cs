/*
 * Models a reward as a type code, item id and amount, mapped to database columns 1 to 3 and JSON
 * keys. It also carries a main option id and four sub option ids with sub level indexes, which
 * have JSON keys but no database columns. GameItemReward adds an inventory serial plus purchase
 * and expiry times from columns 10, 15 and 20, and the original item id and value in JSON only.
 * RewardTable copies rewards through the three-argument constructor.
 */
using Evdebex;
using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.Rewards
{
    [DatabaseResult()]
    public class GameItemReward : RewardItem
    {
        [JsonAttrib(Name = "INVENTORY_SN")]
        [DatabaseColumn(10)]
        public long InventorySN { get; set; }

        [JsonAttrib(Name = "PURCHASE_TIME")]
        [DatabaseColumn(15)]
        public System.DateTime PurchaseTime { get; set; }

        [JsonAttrib(Name = "EXPIRE_TIME")]
        [DatabaseColumn(20)]
        public System.DateTime ExpireTime { get; set; }

		[JsonAttrib(Name = "ORIGINAL_ITEM_ID")]
		public int OriginalItemId {get; set;}

		[JsonAttrib(Name = "ORIGINAL_ITEM_VALUE")]
		public int OriginalItemValue { get; set; }

        /// <summary>
        /// For a purchase at 10:00 and an expiry at 12:00 this gives two hours; an expiry earlier
        /// than the purchase gives a negative span.
        /// </summary>
        public System.TimeSpan UseAllowedTime { get { return ExpireTime - PurchaseTime; } }
    }

    [DatabaseResult()]
    public class RewardItem
    {
        /// <summary>
        /// helper member (Optional)...
        /// </summary>
        [JsonAttrib(Name = "REWARD_KEY")]
        public virtual int REWARD_KEY { get; set; }

        /// <summary>
        /// IsCash in RewardTypes compares this string against its single-letter codes.
        /// </summary>
        [JsonAttrib(Name = "REWARD_ITEM_TYPE")]
        [DatabaseColumn(1)]
        public virtual string TYPE { get; set; }

        [JsonAttrib(Name = "REWARD_ITEM_ID")]
        [DatabaseColumn(2)]
        public virtual int ID { get; set; }

        [JsonAttrib(Name = "REWARD_AMOUNT")]
        [DatabaseColumn(3)]
        public virtual int VALUE { get; set; }

        /// <summary>
        /// Sets only type, id and amount; REWARD_KEY, every option field and detail_id keep their
        /// defaults, as in the copies RewardTable.GetRewards makes.
        /// </summary>
        public RewardItem(string type, int id, int value)
        {
            this.TYPE = type;
            this.ID = id;
            this.VALUE = value;
        }

        /// <summary>
        /// PackageItemData creates rewards through this constructor with an object initializer.
        /// </summary>
        public RewardItem() { }

        /// <summary>
        /// 메인 주옵션
        /// </summary>
        [JsonAttrib(Name = "MainOption_ID")]
        public long MainOption_ID
        {
            get; set;
        }

        /// <summary>
        /// 첫번째 서브등급 옵션
        /// </summary>
        [JsonAttrib(Name = "Option1_ID")]
        public long Option1_ID
        {
            get; set;
        }

        /// <summary>
        /// 첫번째 서브등급 레벨 인덱스 (0 ~ 3)
        /// </summary>
        [JsonAttrib(Name = "Option1_LvIdx")]
        public byte Option1_LvIdx
        {
            get; set;
        }

        /// <summary>
        /// 두번째 서브등급 옵션
        /// </summary>
        [JsonAttrib(Name = "Option2_ID")]
        public long Option2_ID
        {
            get; set;
        }

        /// <summary>
        /// 두번째 서브등급 레벨 인덱스 (0 ~ 3)
        /// </summary>
        [JsonAttrib(Name = "Option2_LvIdx")]
        public byte Option2_LvIdx
        {
            get; set;
        }

        /// <summary>
        /// 세번째 서브등급 옵션
        /// </summary>
        [JsonAttrib(Name = "Option3_ID")]
        public long Option3_ID
        {
            get; set;
        }

        /// <summary>
        /// 세번째 서브등급 레벨 인덱스 (0 ~ 3)
        /// </summary>
        [JsonAttrib(Name = "Option3_LvIdx")]
        public byte Option3_LvIdx
        {
            get; set;
        }

        /// <summary>
        /// 네번째 서브등급 옵션
        /// </summary>
        [JsonAttrib(Name = "Option4_ID")]
        public long Option4_ID
        {
            get; set;
        }

        /// <summary>
        /// 네번째 서브등급 레벨 인덱스 (0 ~ 3)
        /// </summary>
        [JsonAttrib(Name = "Option4_LvIdx")]
        public byte Option4_LvIdx
        {
            get; set;
        }
        // detail_id
        public int detail_id { get; set; }
    }
}
