using System;
using System.Xml.Serialization;

namespace Evdebex.Shop
{
    public enum ShopCategory
    {
        BOX,
        COSTUMEBOX,
        CASH,
        GYMPOINT,
    }

    /// <summary>
    /// Shared columns of every shop row. Only rows marked Used are listed for sale.
    /// </summary>
    public abstract class ShopBaseData
    {
        [XmlAttribute("ProductID")] public int productID { set; get; }

        [XmlAttribute("Used")] public bool used { set; get; }

        public abstract ShopCategory category { get; }

        /// <summary>
        /// Item IDs the product gives; a product that is no box gives none.
        /// </summary>
        public virtual int[] GetContainedItems()
        {
            return new int[0];
        }
    }

    /// <summary>
    /// A product as the shop list shows it.
    /// </summary>
    public class ShopProductData
    {
        public int productId { set; get; }
        public int order { set; get; }
        public bool sale { set; get; }
        public int price { set; get; }
        public DateTime expireddate { set; get; }
        public int buyCount { set; get; }
    }

    /// <summary>
    /// A purchase limit on one product.
    /// </summary>
    public class LimitedProduct
    {
        public int ProductID { set; get; }
        public DateTime ExpireDate { set; get; }
        public int BuyCount { set; get; }
    }

    public class CostumeProductData
    {
        [XmlAttribute("ItemID")] public int itemId { set; get; }

        [XmlAttribute("ProductID")] public int productId { set; get; }

        [XmlAttribute("OrderNo")] public int orderNo { set; get; }
    }

    public class CRMProductData
    {
    }
}
