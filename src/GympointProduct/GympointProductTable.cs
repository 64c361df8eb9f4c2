/*
 * Loads the gympoint shop catalogue from XML into a table keyed by product ID and turns its
 * enabled rows into a list for the shop. The serializer fills GympointProductContainer, and Build
 * copies those rows into the inherited items dictionary, stopping at the first repeated product
 * ID. Release empties the dictionary again. ProductList reads items, merges in per-user limit data
 * when a matching limited product is passed, and returns entries sorted and renumbered from 1 by
 * their configured order.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Evdebex;
using Evdebex.Xml;
using System;

namespace Evdebex.GympointProduct
{
    [XmlRoot("GympointProductTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class GympointProductContainer
    {
        [XmlArray("GympointProduct")]
        [XmlArrayItem("Data", typeof(GympointProduct))]
        public List<GympointProduct> items { set; get; }
    }


    /// <summary>
    /// 짐포인트 상품 정보
    /// </summary>
    public class GympointProduct : Shop.ShopBaseData
    {
        /// <summary>
        /// 정렬 순서
        /// </summary>
        [XmlAttribute("OrderNo")] public int OrderNo { set; get; }

        /// <summary>
        /// 아이템 갯수
        /// </summary>
        [XmlAttribute("ItemCount")] public int ItemCount { set; get; }

        /// <summary>
        /// 이름
        /// </summary>
        [XmlAttribute("Name")] public string Name { set; get; }
        
        /// <summary>
        /// 상세 설명
        /// </summary>
        [XmlAttribute("Desc")]public string descID { set; get; }
        /// <summary>
        /// 상세 설명2
        /// </summary>
        [XmlAttribute("SubDesc")] public string SubDesc { get; set; }
        /// <summary>
        /// 아이콘
        /// </summary>
        [XmlAttribute("Icon")] public string Icon { set; get; }

        /// <summary>
        /// 배경
        /// </summary>
        [XmlAttribute("BG")] public string BG { set; get; }

        /// <summary>
        /// 구입 시 주의해야 할 사항
        /// </summary>
        [XmlAttribute("Notice")] public string Notice { set; get; }

        /// <summary>
        /// 구입 가능 상한
        /// </summary>
        [XmlAttribute("BuyCount")] public int BuyCount { get; set; }

        /// <summary>
        /// Fixed category tag that marks every row of this table as a gympoint product; it is not
        /// read from XML.
        /// </summary>
        public override Shop.ShopCategory category
        {
            get { return Shop.ShopCategory.GYMPOINT; }
        }
    }


    public class GympointProductTable : BaseTable<int, GympointProduct, GympointProductContainer, GympointProductTable>
    {
        /// <summary>
        /// Copies each parsed row into items under its productID. message is appended to and never
        /// reset, so one string can collect reports from several tables. A repeated ID stops the
        /// build at once with false, and the rows added before it stay in items.
        /// </summary>
        protected override bool Build(ref string message, GympointProductContainer container, bool checkValidity)
        {
            foreach (GympointProduct itemData in container.items)
            {
                if (items.ContainsKey(itemData.productID))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: id:{0} is Duplicate!]\n", itemData.productID);
                    return false;
                }

                // Duplicates are already caught above, so this catch only turns any other failure
                // of Add into a report instead of an exception.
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

        /// <summary>
        /// Emptying the dictionary lets a later Build start from no rows; without it every ID would
        /// be reported as a duplicate on the first row.
        /// </summary>
        public override void Release()
        {
            items.Clear();
        }



        /// <summary>
        /// Builds the shop view of every row whose used flag is set. limited_product may be null.
        /// Any exception inside returns null rather than an empty list, so callers must test for
        /// both.
        /// </summary>
        public List<Shop.ShopProductData> ProductList(List<Evdebex.Shop.LimitedProduct> limited_product)
        {
            try
            {
                List<Shop.ShopProductData> product_list = new List<Shop.ShopProductData>();
                
                foreach (KeyValuePair<int, GympointProduct> item in items)
                {
                    if (item.Value.used)
                    {
                        Evdebex.Shop.LimitedProduct product = null;
                        if (limited_product != null)
                        {
                            // Find returns the first entry with this product ID, so if the list
                            // holds two entries for one product, only the first supplies the
                            // expiry and buy count.
                            product = limited_product.Find(x => x.ProductID == item.Value.productID);
                            
                        }
                        if (product != null)
                        {
                            product_list.Add(new Shop.ShopProductData()
                            {
                                productId = item.Value.productID,
                                order = item.Value.OrderNo,
                                sale = false,
                                price = 0,
                                expireddate = product.ExpireDate,
                                buyCount = product.BuyCount
                            }
                            );
                        }
                        else
                        {
                            // With no limit record, a fixed expiry date is used and buyCount keeps
                            // its default.
                            product_list.Add(new Shop.ShopProductData()
                            {
                                productId = item.Value.productID,
                                order = item.Value.OrderNo,
                                sale = false,
                                price = 0,
                                expireddate = new DateTime(2018, 5, 9)
                            }
                            );
                        }
                    }
                }

                // Sorts by the configured OrderNo, then overwrites order with the 1-based
                // position; for example, OrderNo values 5, 2 and 9 become 1, 2 and 3. List.Sort is
                // not stable, so rows that share an OrderNo may come out in either order.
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
