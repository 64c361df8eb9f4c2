/*
 * Tests the shop product tables. Box products resolve their items through BoxTable groups. Product
 * lists keep only Used rows, filter by tier where one is given, sort by OrderNo and renumber from
 * 1. Gympoint products merge expiry and buy counts from limited entries. The file also covers
 * duplicate keys failing a build, costume product lookups and comparisons, and CRM option
 * grouping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evdebex.Box;
using Evdebex.GympointProduct;
using Evdebex.Shop;
using Xunit;

namespace Evdebex.Tests
{
    public class ShopTests
    {
        /// <summary>
        /// order here is the renumbered list position, not the OrderNo column.
        /// </summary>
        private static (int, int)[] Listed(List<ShopProductData> list)
        {
            return list.Select(p => (p.productId, p.order)).ToArray();
        }

        [Fact]
        public void BoxProductsGiveTheItemsOfTheirBox()
        {
            // Box 1 maps to group 10, whose items 501 and 502 are split by a group 20 row. Box 2
            // maps to group 20.
            TableFiles.Load(BoxTable.Instance, @"<BoxTable>
  <BoxTable><Data BoxID=""1"" GroupID=""10"" /><Data BoxID=""2"" GroupID=""20"" /></BoxTable>
  <BoxDataGroup>
    <Data GroupID=""10"" ItemID=""501"" /><Data GroupID=""20"" ItemID=""601"" /><Data GroupID=""10"" ItemID=""502"" />
  </BoxDataGroup>
</BoxTable>");
            TableFiles.Load(BoxProductTable.Instance, @"<BoxProductTable><BoxProduct>
  <Data ProductID=""100"" BoxID=""1"" Used=""true"" />
</BoxProduct></BoxProductTable>");
            TableFiles.Load(CostumeBoxProductTable.Instance, @"<CostumeBoxProductTable><CostumeBoxProduct>
  <Data ProductID=""200"" BoxID=""2"" Used=""true"" />
</CostumeBoxProduct></CostumeBoxProductTable>");

            // The lookup runs from product to BoxID to GroupID to items in file order, so BoxTable
            // must be loaded first.
            Assert.Equal(new[] { 501, 502 }, BoxProductTable.Instance.Get(100).GetContainedItems());
            Assert.Equal(new[] { 601 }, CostumeBoxProductTable.Instance.Get(200).GetContainedItems());
        }

        [Fact]
        public void CashProductListHoldsUsedRowsSortedAndRenumbered()
        {
            TableFiles.Load(CashProductTable.Instance, @"<CashProductTable><CashProduct>
  <Data ProductID=""11"" OrderNo=""7"" Used=""true"" />
  <Data ProductID=""12"" OrderNo=""1"" Used=""false"" />
  <Data ProductID=""13"" OrderNo=""2"" Used=""true"" />
</CashProduct></CashProductTable>");

            // Product 12 is dropped because Used is false, despite its lowest OrderNo. 13 (OrderNo
            // 2) and 11 (OrderNo 7) are renumbered 1 and 2.
            Assert.Equal(new[] { (13, 1), (11, 2) }, Listed(CashProductTable.Instance.ProductList()));
        }

        [Fact]
        public void BoxProductListsHoldOnlyTheTier()
        {
            TableFiles.Load(BoxProductTable.Instance, @"<BoxProductTable><BoxProduct>
  <Data ProductID=""1"" OrderNo=""7"" BuyTier=""2"" Used=""true"" />
  <Data ProductID=""2"" OrderNo=""2"" BuyTier=""2"" Used=""true"" />
  <Data ProductID=""3"" OrderNo=""1"" BuyTier=""3"" Used=""true"" />
  <Data ProductID=""4"" OrderNo=""1"" BuyTier=""2"" Used=""false"" />
</BoxProduct></BoxProductTable>");
            TableFiles.Load(CostumeBoxProductTable.Instance, @"<CostumeBoxProductTable><CostumeBoxProduct>
  <Data ProductID=""5"" OrderNo=""9"" BuyTier=""1"" Used=""true"" />
  <Data ProductID=""6"" OrderNo=""4"" BuyTier=""1"" Used=""true"" />
  <Data ProductID=""7"" OrderNo=""1"" BuyTier=""2"" Used=""true"" />
</CostumeBoxProduct></CostumeBoxProductTable>");

            // For tier 2, product 4 is unused and 3 belongs to tier 3. That leaves 2 (OrderNo 2)
            // then 1 (OrderNo 7). An unmatched tier gives an empty list, not null.
            Assert.Equal(new[] { (2, 1), (1, 2) }, Listed(BoxProductTable.Instance.ProductList(2)));
            Assert.Empty(BoxProductTable.Instance.ProductList(9));
            // Costume tier 1 sorts 6 (OrderNo 4) before 5 (OrderNo 9). Product 7 belongs to tier
            // 2.
            Assert.Equal(new[] { (6, 1), (5, 2) }, Listed(CostumeBoxProductTable.Instance.ProductList(1)));
        }

        [Fact]
        public void GympointProductListTakesExpiryAndBuyCountFromLimitedEntries()
        {
            TableFiles.Load(GympointProductTable.Instance, @"<GympointProductTable><GympointProduct>
  <Data ProductID=""1"" OrderNo=""5"" Used=""true"" />
  <Data ProductID=""2"" OrderNo=""3"" Used=""true"" />
  <Data ProductID=""3"" OrderNo=""1"" Used=""false"" />
</GympointProduct></GympointProductTable>");
            DateTime expiry = new DateTime(2030, 1, 2);

            // The only limited entry belongs to product 1, so only that product takes its expiry
            // and buy count.
            List<ShopProductData> list = GympointProductTable.Instance.ProductList(new List<LimitedProduct>
            {
                new LimitedProduct { ProductID = 1, ExpireDate = expiry, BuyCount = 4 },
            });

            Assert.Equal(new[] { (2, 1), (1, 2) }, Listed(list));
            Assert.Equal((expiry, 4), (list[1].expireddate, list[1].buyCount));
            // A product without a limited entry gets a fixed default expiry date and a buy count
            // of 0.
            Assert.Equal((new DateTime(2018, 5, 9), 0), (list[0].expireddate, list[0].buyCount));
            // A null list of limited entries still gives the same products and order.
            Assert.Equal(new[] { (2, 1), (1, 2) }, Listed(GympointProductTable.Instance.ProductList(null)));
        }

        [Fact]
        public void DuplicateProductIdFailsEachShopBuild()
        {
            string message;
            // The message names the file TryLoad writes, called after the table type, followed by
            // the duplicated id as cause.
            Assert.False(TableFiles.TryLoad(CashProductTable.Instance,
                @"<CashProductTable><CashProduct><Data ProductID=""5"" /><Data ProductID=""5"" /></CashProduct></CashProductTable>", out message));
            Assert.Contains("Build Failed : CashProductTable.xml\n  [Cause: id:5 is Duplicate!]", message);
            Assert.False(TableFiles.TryLoad(BoxProductTable.Instance,
                @"<BoxProductTable><BoxProduct><Data ProductID=""5"" /><Data ProductID=""5"" /></BoxProduct></BoxProductTable>", out message));
            Assert.Contains("id:5 is Duplicate!", message);
            Assert.False(TableFiles.TryLoad(CostumeBoxProductTable.Instance,
                @"<CostumeBoxProductTable><CostumeBoxProduct><Data ProductID=""5"" /><Data ProductID=""5"" /></CostumeBoxProduct></CostumeBoxProductTable>", out message));
            Assert.Contains("id:5 is Duplicate!", message);
            Assert.False(TableFiles.TryLoad(GympointProductTable.Instance,
                @"<GympointProductTable><GympointProduct><Data ProductID=""5"" /><Data ProductID=""5"" /></GympointProduct></GympointProductTable>", out message));
            Assert.Contains("id:5 is Duplicate!", message);
        }

        [Fact]
        public void CostumeProductsAreFoundByProductAndSortedByOrder()
        {
            TableFiles.Load(CostumeProductTable.Instance, @"<CostumeProductTable><CostumeProduct>
  <Data ItemID=""31"" ProductID=""300"" OrderNo=""8"" />
  <Data ItemID=""32"" ProductID=""300"" OrderNo=""2"" />
  <Data ItemID=""33"" ProductID=""301"" OrderNo=""5"" />
</CostumeProduct></CostumeProductTable>");

            // With two rows for product 300, the first in file order (31) is returned, even though
            // 32 has a lower OrderNo.
            Assert.Equal(31, CostumeProductTable.Instance.GetCostumeProduct(300).itemId);
            // CostumeSort compares the items' OrderNo values. 31 (8) against 33 (5) is positive
            // and 32 (2) against 33 (5) is negative. An unknown item (99) gives 0.
            Assert.True(CostumeProductTable.Instance.CostumeSort(31, 33) > 0);
            Assert.True(CostumeProductTable.Instance.CostumeSort(32, 33) < 0);
            Assert.Equal(0, CostumeProductTable.Instance.CostumeSort(31, 99));
        }

        [Fact]
        public void CostumeProductsRejectADuplicateItemAndReloadCleanly()
        {
            string message;
            // The same ItemID fails the build even under different products.
            Assert.False(TableFiles.TryLoad(CostumeProductTable.Instance, @"<CostumeProductTable><CostumeProduct>
  <Data ItemID=""31"" ProductID=""300"" /><Data ItemID=""31"" ProductID=""301"" />
</CostumeProduct></CostumeProductTable>", out message));
            Assert.Contains("id:31 is Duplicate!", message);

            // After the failed build, a fresh load serves only the new row.
            TableFiles.Load(CostumeProductTable.Instance, @"<CostumeProductTable><CostumeProduct>
  <Data ItemID=""41"" ProductID=""300"" />
</CostumeProduct></CostumeProductTable>");
            Assert.Equal(41, CostumeProductTable.Instance.GetCostumeProduct(300).itemId);
        }

        [Fact]
        public void SelectCrmDataListsTheGroupRowsInFileOrder()
        {
            TableFiles.Load(CRMOptionTable.Instance, @"<CRMOptionTable>
  <SelectCRM>
    <Data CRMGroup=""1"" PackageID=""12"" /><Data CRMGroup=""2"" PackageID=""20"" /><Data CRMGroup=""1"" PackageID=""11"" />
  </SelectCRM>
  <EventCRM><Data CRMGroup=""1"" /></EventCRM>
</CRMOptionTable>");

            // Group 1 rows stay in file order, 12 then 11, skipping the group 2 row between them.
            // An unknown group gives null.
            Assert.Equal(new[] { 12, 11 }, CRMOptionTable.Instance.GetSelectCRMData(1).Select(d => d.PackageID));
            Assert.Null(CRMOptionTable.Instance.GetSelectCRMData(3));
        }

        [Fact]
        public void DuplicateEventCrmGroupFailsTheBuild()
        {
            string message;
            // Unlike SelectCRM, EventCRM rows must have unique CRMGroup values.
            Assert.False(TableFiles.TryLoad(CRMOptionTable.Instance, @"<CRMOptionTable>
  <SelectCRM />
  <EventCRM><Data CRMGroup=""4"" /><Data CRMGroup=""4"" /></EventCRM>
</CRMOptionTable>", out message));
            Assert.Contains("Build Failed : CRMOptionTable.xml\n  [Cause: id:4 is Duplicate!]", message);
        }
    }
}
