/*
 * Holds several XML-driven shop tables for costumes, costume boxes and CRM purchase options, each
 * with the same load cycle: the serializer fills a container, Build copies its rows into lookup
 * dictionaries, and Release clears them. CostumeProductTable keys rows by item ID and also keeps a
 * static index by product ID, which is used to turn a purchased product into a costume.
 * CRMOptionTable groups select options by CRM group in a static dictionary and stores event
 * options one per group. CostumeBoxProductTable works like the box table, listing the enabled
 * offers for a buy tier, sorted and renumbered.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Evdebex;
using Evdebex.Xml;
using System;
using System.Linq;
using Evdebex.Shop;

namespace Evdebex.Shop
{
    [XmlRoot("CostumeProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class CostumeProductContainer
    {
        [XmlArray("CostumeProduct")]
        [XmlArrayItem("Data", typeof(CostumeProductData))]
        public List<CostumeProductData> items { set; get; }
    }



    /// <summary>
    /// 코스튬 상품 테이블
    /// </summary>
    public class CostumeProductTable : BaseTable<int, CostumeProductData, CostumeProductContainer, CostumeProductTable>
    {
        /// <summary>
        /// Second index over the same rows, keyed by productId. Because it is static, every
        /// instance of the table shares it, and it lasts until Release clears it.
        /// </summary>
        private static Dictionary<int, CostumeProductData> crmConditionTabTable = new Dictionary<int, CostumeProductData>();

        /// <summary>
        /// Keys items by itemId, not by product ID, so several rows may share a productId. Only the
        /// first such row enters the product index; for example, rows with item IDs 101 and 102
        /// that both sell product 7 leave 7 mapped to item 101.
        /// </summary>
        protected override bool Build(ref string message, CostumeProductContainer container, bool checkValidity)
        {
            foreach (CostumeProductData itemdata in container.items)
            {
                if (items.ContainsKey(itemdata.itemId))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: id:{0} is Duplicate!]\n", itemdata.itemId);
                    return false;
                }

                // Later rows whose productId is already indexed are skipped here without a report.
                if( !crmConditionTabTable.ContainsKey(itemdata.productId) )
                {
                    crmConditionTabTable.Add(itemdata.productId, itemdata);
                }

                try
                {
                    items.Add(itemdata.itemId, itemdata);
                }
                catch (Exception e)
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: {0}]\n", e);
                    return false;
                }
            }

            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        /// <summary>
        /// 유저가 판매 상품을 구매했을때 계정에 생성해줄 코스튬 정보
        /// </summary>
        public CostumeProductData GetCostumeProduct(int productid)
        {
            CostumeProductData costumeproductdata = null;
            // TryGetValue leaves the variable null when the product ID is not indexed, so callers
            // get null rather than an exception. The index only has entries after Build has run.
            crmConditionTabTable.TryGetValue(productid, out costumeproductdata);
            return costumeproductdata;
        }


        /// <summary>
        /// Compares two item IDs by their rows' orderNo and fits Comparison&lt;int&gt;, so it can
        /// be passed to a sort. It scans the values linearly and stops once both rows are found, so
        /// each call costs up to one pass over the table. If either ID is unknown it returns 0 and
        /// treats the pair as equal; orderNo 4 against 9 gives a negative result.
        /// </summary>
        public int CostumeSort(int itemId1, int itemId2)
        {
            CostumeProductData item1 = null;
            CostumeProductData item2 = null;

            foreach (CostumeProductData itemdata in Items.Values)
            {
                if(item1 == null && itemdata.itemId == itemId1)
                {
                    item1 = itemdata;
                }

                if(item2 == null && itemdata.itemId == itemId2)
                {
                    item2 = itemdata;
                }

                if(item1 != null && item2 != null)
                {
                    break;
                }
            }

            if(item1 == null || item2 == null)
            {
                return 0;
            }

            return item1.orderNo.CompareTo(item2.orderNo);
        }

        /// <summary>
        /// Clears both the instance dictionary and the shared static product index.
        /// </summary>
        public override void Release()
        {
            items.Clear();
            if (crmConditionTabTable.Count != 0 || crmConditionTabTable != null)
            {
                crmConditionTabTable.Clear();
            }
        }
    }

    

    #region [CRM 구매]

    /// <summary>
    /// Object the serializer fills from the CRM option file: sitems holds select options and eitems
    /// holds event options.
    /// </summary>
    [XmlRoot("CRMOptionTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class CRMOptionContainer
    {
        [XmlArray("SelectCRM")]
        [XmlArrayItem("Data", typeof(SelectCRMOptionData))]
        public List<SelectCRMOptionData> sitems { set; get; }

        [XmlArray("EventCRM")]
        [XmlArrayItem("Data", typeof(EventCRMOptionData))]
        public List<EventCRMOptionData> eitems { set; get; }
    }


    /// <summary>
    /// 선택 CRM 구매 설정 테이블
    /// </summary>
    public class SelectCRMOptionData
    {
        /// <summary>
        /// CRM 그룹
        /// </summary>
        [XmlAttribute("CRMGroup")] public int CRMGroup { set; get; }

        /// <summary>
        /// 리스트 썸네일 이미지 이름
        /// </summary>
        [XmlAttribute("RollUpImage")] public string RollUpImage { set; get; }

        /// <summary>
        /// 인 게임 이벤트 배경 이미지
        /// </summary>
        [XmlAttribute("Image")] public string Image { set; get; }

        /// <summary>
        /// CRM Product 테이블 표기 이벤트 명
        /// </summary>
        [XmlAttribute("Name")] public string Name { set; get; }

        /// <summary>
        /// CRM Product 테이블 설명
        /// </summary>
        [XmlAttribute("Desc")] public string Desc { set; get; }

        /// <summary>
        /// 패키지 ID
        /// </summary>
        [XmlAttribute("PackageID")] public int PackageID { set; get; }
    }


    /// <summary>
    /// 이벤트 CRM 구매 설정 테이블
    /// </summary>
    public class EventCRMOptionData
    {
        /// <summary>
        /// CRM 그룹
        /// </summary>
        [XmlAttribute("CRMGroup")] public int CRMGroup { set; get; }

        /// <summary>
        /// 리스트 썸네일 이미지 이름
        /// </summary>
        [XmlAttribute("RollUpImage")] public string RollUpImage { set; get; }

        /// <summary>
        /// 인 게임 이벤트 배경 이미지
        /// </summary>
        [XmlAttribute("Image")] public string Image { set; get; }

        /// <summary>
        /// CRM Product 테이블 표기 이벤트 명
        /// </summary>
        [XmlAttribute("Name")] public string Name { set; get; }

        /// <summary>
        /// CRM Product 테이블 설명
        /// </summary>
        [XmlAttribute("Desc")] public string Desc { set; get; }
    }

    /// <summary>
    /// Stores CRM options in two dictionaries keyed by CRM group; select options are read back
    /// through GetSelectCRMData.
    /// </summary>
    public class CRMOptionTable : BaseTable<int, SelectCRMOptionData, CRMOptionContainer, CRMOptionTable>
    {
        /// <summary>
        /// Static, so every instance shares one grouping. Each group maps to a list that can hold
        /// many select options, kept in file order.
        /// </summary>
        private static Dictionary<int, List<SelectCRMOptionData>> _Soptions = new Dictionary<int, List<SelectCRMOptionData>>();
        /// <summary>
        /// Event options allow only one row per CRM group.
        /// </summary>
        private Dictionary<int, EventCRMOptionData> _Eoptions = new Dictionary<int, EventCRMOptionData>();

        protected override bool Build(ref string message, CRMOptionContainer container, bool checkValidity)
        {
            // Select rows are never rejected. A new group first gets an empty list, then each row
            // is appended; for example, three rows with group 5 give a list of three under key 5.
            foreach (SelectCRMOptionData itemdata in container.sitems)
            {
                if (_Soptions.ContainsKey(itemdata.CRMGroup))
                {
                    _Soptions[itemdata.CRMGroup].Add(itemdata);
                }
                else
                {
                    _Soptions.Add(itemdata.CRMGroup, new List<SelectCRMOptionData>());
                    _Soptions[itemdata.CRMGroup].Add(itemdata);
                }
            }

            // A second event row for the same group stops the build with false, and the select
            // rows grouped above remain.
            foreach (EventCRMOptionData itemdata in container.eitems)
            {
                if (_Eoptions.ContainsKey(itemdata.CRMGroup))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: id:{0} is Duplicate!]\n", itemdata.CRMGroup);
                    return false;
                }

                try
                {
                    _Eoptions.Add(itemdata.CRMGroup, itemdata);
                }
                catch (Exception e)
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: {0}]\n", e);
                    return false;
                }
            }

            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        /// <summary>
        /// Also clears the shared static select grouping, so every instance loses its select
        /// options.
        /// </summary>
        public override void Release()
        {
            items.Clear();
            if (_Soptions != null)                      { _Soptions.Clear(); }
            if (_Eoptions!= null)                       { _Eoptions.Clear(); }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so changes made by the caller show up in
        /// later lookups. An unknown group gives null.
        /// </summary>
        public List<SelectCRMOptionData> GetSelectCRMData(int groupID)
        {
            List<SelectCRMOptionData> options = null;

            if (_Soptions.ContainsKey(groupID))
            {
                _Soptions.TryGetValue(groupID, out options);
            }

            return options;
        }
    }

    #endregion

    [XmlRoot("CostumeBoxProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class CostumeBoxProductContainer
    {
        [XmlArray("CostumeBoxProduct")]
        [XmlArrayItem("Data", typeof(CostumeBoxProductData))]
        public List<CostumeBoxProductData> items { set; get; }
    }

    /// <summary>
    /// Costume box offer with the same shape as a box product but its own category tag, so the two
    /// kinds can be told apart.
    /// </summary>
    public class CostumeBoxProductData : ShopBaseData
    {
        [XmlAttribute("BoxID")] public int boxID { set; get; } // 박스 ID

        [XmlAttribute("OrderNo")] public int orderNo { set; get; } //순서 

        [XmlAttribute("BuyTier")] public int buyTier { set; get; } //티어 정보

        [XmlAttribute("Name")] public string name { set; get; } // 이름

        [XmlAttribute("SubDesc")] public string subDesc { set; get; } //상세 설명

        [XmlAttribute("Icon")] public string icon { set; get; } // 상품 아이콘

        [XmlAttribute("BG")] public string bg { set; get; } //배경 이미지

        [XmlAttribute("Notice")] public string notice { set; get; } //주의 사항

        [XmlAttribute("BoxOdds")] public string BoxOdds { get; set; } //BMP 뽑기 연출 확률

        public override ShopCategory category
        {
            get { return ShopCategory.COSTUMEBOX; }
        }

        /// <summary>
        /// Reads the box's items from the box table singleton on each call and copies them into a
        /// new array.
        /// </summary>
        public override int[] GetContainedItems()
        {
            return Evdebex.Box.BoxTable.Instance.GetBoxItems(boxID).ToArray();
        }
    }

    public class CostumeBoxProductTable : Evdebex.Xml.BaseTable<int, CostumeBoxProductData, CostumeBoxProductContainer, CostumeBoxProductTable>
    {
        /// <summary>
        /// The first repeated productID ends the build with false and appends a report to message;
        /// the rows added before it stay in items.
        /// </summary>
        protected override bool Build(ref string message, CostumeBoxProductContainer container, bool checkValidity)
        {
            foreach (CostumeBoxProductData itemData in container.items)
            {
                if (items.ContainsKey(itemData.productID))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: id:{0} is Duplicate!]\n", itemData.productID);
                    return false;
                }

                try
                {
                    items.Add(itemData.productID, itemData);
                }
                catch (Exception e)
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: {0}]\n", e);
                    return false;
                }
            }

            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            items.Clear();
        }


        /// <summary>
        /// Filters enabled offers by exact buyTier, sorts them by orderNo and renumbers from 1,
        /// giving each a fixed expiry, price 0 and no sale. For tier 3 with orderNo 20 and 10, the
        /// orders become 2 and 1. Any exception returns null.
        /// </summary>
        public List<ShopProductData> ProductList(int nTier)
        {
            try
            {
                List<ShopProductData> product_list = new List<ShopProductData>();

                foreach (KeyValuePair<int, CostumeBoxProductData> item in items)
                {
                    if (item.Value.used && item.Value.buyTier == nTier)
                    {
                        product_list.Add(new Shop.ShopProductData()
                        {
                            productId = item.Value.productID,
                            order = item.Value.orderNo,
                            sale = false,
                            price = 0,
                            expireddate = new DateTime(2018, 5, 9)
                        }
                        );
                    }
                }

                product_list.Sort((o1, o2) => { return o1.order.CompareTo(o2.order); });

                for (int i = 0; i < product_list.Count; i++)
                {
                    product_list[i].order = i + 1;
                }

                return product_list;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Object the serializer fills from the CRM product file; its list is typed by CRMProductData.
    /// </summary>
    [XmlRoot("CRMProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class CRMProductContainer
    {
        [XmlArray("CRMProduct")]
        [XmlArrayItem("Data", typeof(CRMProductData))]
        public List<CRMProductData> items { set; get; }
    }
}
