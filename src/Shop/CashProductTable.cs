/*
 * Loads cash shop products from XML into a table keyed by product ID and produces the sorted list
 * of enabled ones. The serializer fills CashProductContainer, Build moves its rows into the
 * inherited items dictionary, and ProductList reads that dictionary, so it returns an empty list
 * until Build has run.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Evdebex;
using Evdebex.Xml;
using System;
using Evdebex.Shop;

namespace Evdebex.Shop
{
    [XmlRoot("CashProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class CashProductContainer
    {
        [XmlArray("CashProduct")]
        [XmlArrayItem("Data", typeof(CashProductData))]
        public List<CashProductData> items { set; get; }
    }


    /// <summary>
    /// 캐쉬 상품 정보
    /// </summary>
    public class CashProductData : ShopBaseData
    {
        /// <summary>
        /// 정렬 순서
        /// </summary>
        [XmlAttribute("OrderNo")] public int orderNo { set; get; }
        
        /// <summary>
        /// 아이템 갯수
        /// </summary>
        [XmlAttribute("ItemCount")] public int ItemCount { set; get; }

        /// <summary>
        /// 이미지
        /// </summary>
        [XmlAttribute("Image")] public string Image { set; get; }

        /// <summary>
        /// 아이콘
        /// </summary>
        [XmlAttribute("Icon")] public string icon { set; get; }

        /// <summary>
        /// 이름
        /// </summary>
        [XmlAttribute("Name")] public string name { set; get; }

        /// <summary>
        /// 상세 설명
        /// </summary>
        [XmlAttribute("SubDesc")] public string subDesc { set; get; }

        /// <summary>
        /// 배경
        /// </summary>
        [XmlAttribute("BG")] public string bg { set; get; }

        /// <summary>
        /// 구입 시 주의해야 할 사항
        /// </summary>
        [XmlAttribute("Notice")] public string notice { set; get; }

        /// <summary>
        /// Constant category tag shared by every cash product; it is not read from XML.
        /// </summary>
        public override Shop.ShopCategory category
        {
            get { return Shop.ShopCategory.CASH; }
        }
    }


    public class CashProductTable : BaseTable<int, CashProductData, CashProductContainer, CashProductTable>
    {
        /// <summary>
        /// Adds each row under productID after a duplicate check. The first repeat appends a
        /// failure report to message and returns false, with the earlier rows still in items. On
        /// success the report gives the total count held; for example, 12 rows gives "12 items".
        /// </summary>
        protected override bool Build(ref string message, CashProductContainer container, bool checkValidity)
        {
            foreach (CashProductData itemData in container.items)
            {
                if (items.ContainsKey(itemData.productID))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: id:{0} is Duplicate!]\n", itemData.productID);
                    return false;
                }

                try
                {
                    // Only failures of Add other than duplicates can reach this catch; they are
                    // reported, not rethrown.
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

        /// <summary>
        /// Clearing is what lets Build run again, since leftover keys would otherwise be reported
        /// as duplicates.
        /// </summary>
        public override void Release()
        {
            items.Clear();
        }


        /// <summary>
        /// Takes every row with used set, sorts by orderNo and renumbers from 1. For orderNo values
        /// 10, 10 and 3, the row with 3 becomes 1, and the tied pair become 2 and 3 in no
        /// guaranteed order. Any exception returns null instead of a list.
        /// </summary>
        public List<ShopProductData> ProductList()
        {
            try
            {
                List<ShopProductData> product_list = new List<ShopProductData>();

                foreach (KeyValuePair<int, CashProductData> item in items)
                {
                    if (item.Value.used)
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
}
