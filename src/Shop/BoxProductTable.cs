/*
 * Loads box shop products from XML into a table keyed by product ID and lists the enabled ones for
 * one buy tier. Each row points at a box whose contents come from the box table, so BoxTable must
 * be loaded before GetContainedItems is called. Build fills items from the parsed container,
 * Release empties it, and ProductList filters, sorts and renumbers the rows.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Evdebex;
using Evdebex.Xml;
using Evdebex.Box;
using System;
using System.Linq;
using Evdebex.Shop;


namespace Evdebex.Shop
{
    [XmlRoot("BoxProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class BoxProductContainer
    {
        [XmlArray("BoxProduct")]
        [XmlArrayItem("Data", typeof(BoxProductData))]
        public List<BoxProductData> items { set; get; }
    }


    /// <summary>
    /// One box offer; boxID links it to the box table, and buyTier decides which tier's list it
    /// appears in.
    /// </summary>
    public class BoxProductData : ShopBaseData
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
            get { return ShopCategory.BOX; }
        }

        /// <summary>
        /// Asks the box table singleton for this box's item IDs on each call and returns them as a
        /// new array.
        /// </summary>
        public override int[] GetContainedItems()
        {
            return Box.BoxTable.Instance.GetBoxItems(boxID).ToArray();
        }
    }

    public class BoxProductTable : Evdebex.Xml.BaseTable<int, BoxProductData, BoxProductContainer, BoxProductTable>
    {
        /// <summary>
        /// Rows are keyed by productID. The first repeated ID appends a failure report to message
        /// and returns false, and the rows before it remain in items.
        /// </summary>
        protected override bool Build(ref string message, BoxProductContainer container, bool checkValidity)
        {
            foreach (BoxProductData itemData in container.items)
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
        /// Returns enabled rows whose buyTier equals nTier exactly; for example, nTier 2 skips rows
        /// for tiers 1 and 3. A tier with no rows gives an empty list, while any exception gives
        /// null. Each entry gets price 0, no sale and a fixed expiry.
        /// </summary>
        public List<ShopProductData> ProductList(int nTier)
        {
            try
            {
                List<ShopProductData> product_list = new List<ShopProductData>();

                foreach (KeyValuePair<int, BoxProductData> item in items)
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

                // Orders the entries by orderNo, then replaces that value with positions 1 to n,
                // leaving a gap-free sequence.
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
