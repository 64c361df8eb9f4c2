using Evdebex.Rewards;
using Evdebex.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Evdebex.KnockOutGame
{
    /// <summary>
    /// 노크아웃 상점 공용 컨테이너
    /// </summary>
    [XmlRoot("KnockOutShopTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class KnockOutShopContainer
    {
        /// <summary>
        /// 노크아웃 상점 리스트
        /// </summary>
        [XmlArray("KnockOutShop")]
        [XmlArrayItem("Data", typeof(KnockOutShopData))]
        public List<KnockOutShopData> items { get; set; }
    }

    /// <summary>
    /// 노크아웃 상점 공용 데이터
    /// </summary>
    public class KnockOutShopData
    {
        /// <summary>
        /// 상품 ID
        /// </summary>
        [XmlAttribute("KnockProductID")]
        public int KnockProductID { get; set; }

        /// <summary>
        /// 상품 리스트 순서
        /// </summary>
        [XmlAttribute("Order")]
        public int Order { get; set; }

        /// <summary>
        /// 아이템 이름
        /// </summary>
        [XmlAttribute("Name")]
        public string NameStrID { get; set; }

        /// <summary>
        /// 아이템 설명
        /// </summary>
        [XmlAttribute("Desc")]
        public string Desc { get; set; }

        /// <summary>
        /// 상품 등급
        /// </summary>
        [XmlAttribute("Grade")]
        public string Grade { get; set; }

        /// <summary>
        /// 아이템 이미지
        /// </summary>
        [XmlAttribute("Icon")]
        public string Icon { get; set; }

        /// <summary>
        /// 상품 배경 이미지
        /// </summary>
        [XmlAttribute("BG")]
        public string BG { get; set; }

        /// <summary>
        /// 상품 가격
        /// </summary>
        [XmlAttribute("PriceAmount")]
        public int PriceAmount { get; set; }

        /// <summary>
        /// 구매한 상품의 보상 ID
        /// </summary>
        [XmlAttribute("RewardID")]
        public int RewardID { get; set; }

        /// <summary>
        /// 보상 아이템 리스트
        /// </summary>
        [XmlIgnore]
        public List<RewardItem> Rewards
        {
            get
            {
                // A reward ID of 0 means the product grants nothing through the reward table, and
                // the result is null.
                if (RewardID == 0) return null;
                return RewardTable.Items[RewardID];
            }
        }
    }

    /// <summary>
    /// 노크아웃 상점 데이터 테이블
    /// </summary>
    public class KnockOutShopTable : BaseTable<int, KnockOutShopData, KnockOutShopContainer, KnockOutShopTable>
    {
        /// <summary>
        /// 상점 테이블 빌드
        /// </summary>
        /// <param name="message">테이블 로그</param>
        /// <param name="container">상점 컨테이너</param>
        /// <param name="checkValidity">데이터 시트 검증 플래그</param>
        /// <returns>빌드 성공여부</returns>
        protected override bool Build(ref string message, KnockOutShopContainer container, bool checkValidity)
        {
            // The build stops at the first bad row. Rows added before it stay in items, so a
            // failed build can leave a partly filled table.
            for (int i = 0; i < container.items.Count; i++)
            {
                KnockOutShopData data = container.items[i];

                if (data == null)
                {
                    // Messages are appended, so one log string can collect results from several
                    // tables.
                    message += string.Format("Build Failed : {0}\n",
                                             XmlFileName);
                    message += string.Format("  [Cause: ShopItemData is Null]\n");
                    return false;
                }

                // Product IDs must be unique; a duplicate fails the whole build instead of being
                // skipped, unlike the knockout stage table.
                if (!items.ContainsKey(data.KnockProductID))
                {
                    items.Add(data.KnockProductID, data);
                }
                else
                {
                    message += string.Format("Build Failed : {0}\n",
                                             XmlFileName);
                    message += string.Format(string.Format("  [Cause: Duplicate Product ID : {0}]\n", data.KnockProductID));
                    return false;
                }
            }

            message += string.Format("Build Success : {0}, {1} items\n",
                                     XmlFileName, items.Count);

            return true;
        }

        /// <summary>
        /// 노크아웃 상점 데이터 반환
        /// </summary>
        /// <param name="productid">상점 상품 ID</param>
        /// <returns>해당 상품 상점 데이터</returns>
        public KnockOutShopData GetShopData(int productid)
        {
            KnockOutShopData shopdata = null;
            // If the product ID is unknown, shopdata stays null and null is returned.
            items.TryGetValue(productid, out shopdata);
            return shopdata;
        }

        /// <summary>
        /// 노크아웃 상점 데이터테이블 해제
        /// </summary>
        public override void Release()
        {
            if (items != null)
            {
                items.Clear();
            }
        }
    }
}
