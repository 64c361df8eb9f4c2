/*
 * Tests GearOptionChangeTable, which picks option-change rows by a gear's premium type and rarity
 * and fix rates by grade and option. It scales prices and coins by those rates. Also tests the
 * costume-type indexer of FaceDependencyData.
 */
using Evdebex.GameItem;
using Xunit;

namespace Evdebex.Tests
{
    public class GearOptionChangeTests
    {
        private static void LoadOptionChange()
        {
            // Rows 4 and 5 share Premium and grade 5, and the lookup is expected to return the
            // first of them, 4.
            TableFiles.Load(GearOptionChangeTable.Instance, @"<GearOptionChangeTable><GearOptionChange>
  <Data OptionChangeID=""1"" Gear_SubGrade=""Normal"" Gear_Grade=""4"" />
  <Data OptionChangeID=""2"" Gear_SubGrade=""Premium"" Gear_Grade=""4"" />
  <Data OptionChangeID=""3"" Gear_SubGrade=""Omega"" Gear_Grade=""4"" />
  <Data OptionChangeID=""4"" Gear_SubGrade=""Premium"" Gear_Grade=""5"" />
  <Data OptionChangeID=""5"" Gear_SubGrade=""Premium"" Gear_Grade=""5"" />
</GearOptionChange><GearOptionFixRate>
  <Data Grade=""4"" PixOption=""1"" PriceRate=""0.333"" OCoinRate=""0.5"" ValuePriceRate=""0.25"" ValueOCoinRateRate=""0.1"" />
  <Data Grade=""4"" PixOption=""2"" PriceRate=""2"" />
</GearOptionFixRate></GearOptionChangeTable>");
        }

        [Fact]
        public void GearOptionChangeByPremiumTypeAndRarity()
        {
            LoadOptionChange();
            GearOptionChangeTable table = GearOptionChangeTable.Instance;

            Assert.Equal(2, table.GetGearOptionChange(new GearItemData { premiumGear = PremiumGearType.Premium, rarity = 4 }).OptionChangeID);
            Assert.Equal(3, table.GetGearOptionChange(new GearItemData { premiumGear = PremiumGearType.Omega, rarity = 4 }).OptionChangeID);
            Assert.Equal(4, table.GetGearOptionChange(new GearItemData { premiumGear = PremiumGearType.Premium, rarity = 5 }).OptionChangeID);
            // No Normal row has grade 5, so the lookup gives null.
            Assert.Null(table.GetGearOptionChange(new GearItemData { premiumGear = PremiumGearType.Normal, rarity = 5 }));
        }

        [Fact]
        public void GearOptionFixRateByGradeAndOption()
        {
            LoadOptionChange();

            Assert.Equal(2.0, GearOptionChangeTable.Instance.GetGearOptionFixRate(4, 2).PriceRate);
            // Only grade 4 has fix rates.
            Assert.Null(GearOptionChangeTable.Instance.GetGearOptionFixRate(5, 2));
        }

        [Fact]
        public void PricesAndCoinsScaleByTheirOwnRateRoundingUp()
        {
            LoadOptionChange();
            GearOptionChangeTable table = GearOptionChangeTable.Instance;
            GearOptionFixRate rate = table.GetGearOptionFixRate(4, 1);

            // Each result is rounded up: 1001 × 0.333 = 333.333 gives 334, 1001 × 0.5 = 500.5
            // gives 501, and 1001 × 0.1 = 100.1 gives 101.
            Assert.Equal(333, table.CalcPrice(rate, 1000));
            Assert.Equal(334, table.CalcPrice(rate, 1001));
            Assert.Equal(250, table.CalcValuePrice(rate, 1000));
            Assert.Equal(501, table.CalcOCoin(rate, 1001));
            Assert.Equal(101, table.CalcValueOCoin(rate, 1001));
            // A null rate leaves the amount unchanged.
            Assert.Equal((1000, 1000, 1000, 1000), (table.CalcPrice(null, 1000), table.CalcValuePrice(null, 1000), table.CalcOCoin(null, 1000), table.CalcValueOCoin(null, 1000)));
        }

        [Fact]
        public void DuplicateOptionChangeIdFails()
        {
            string message;
            bool ok = TableFiles.TryLoad(GearOptionChangeTable.Instance, @"<GearOptionChangeTable><GearOptionChange>
  <Data OptionChangeID=""7"" Gear_Grade=""4"" /><Data OptionChangeID=""7"" Gear_Grade=""5"" />
</GearOptionChange><GearOptionFixRate /></GearOptionChangeTable>", out message);

            Assert.False(ok);
            // A repeated OptionChangeID fails the load with a Duplicate Product ID cause that
            // names the ID.
            Assert.Contains("Duplicate Product ID : 7", message);
        }
    }

    public class GearItemTests
    {
        [Fact]
        public void FaceDefaultsByCostumeType()
        {
            FaceDependencyData face = new FaceDependencyData { defaultHairID = 11, defaultMustacheID = 0, defaultAccID = 33 };

            // The indexer returns each default by costume type. A value of 0 stays 0, while a type
            // without a default, FACE, gives null.
            Assert.Equal(33, face[CostumeType.ACC]);
            Assert.Equal(11, face[CostumeType.HAIR]);
            Assert.Equal(0, face[CostumeType.MUSTACHE]);
            Assert.Null(face[CostumeType.FACE]);
        }
    }
}
