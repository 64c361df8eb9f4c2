/*
 * Tests SystemMessageTable checks that decide whether an event such as getting or upgrading gear
 * qualifies for a system message. The checks take a plain value, gear item data or a gear item
 * with options. Gear(rarity, options) builds an item from (rarity, group) pairs, and every test
 * reloads the same two-row table.
 */
using System.Linq;
using Evdebex.GameItem;
using Evdebex.SystemMessage;
using Xunit;

namespace Evdebex.Tests
{
    public class SystemMessageTests
    {
        private static void LoadMessages()
        {
            // GET_GEAR lists rarities 5,6 in Value with matching entries in Value2 and Value3.
            // UPGRADE_GEAR lists 0,6,7.
            TableFiles.Load(SystemMessageTable.Instance, @"<SystemMessageTable><SystemMessage>
  <Data Type=""GET_GEAR"" StringID=""S1"" Value=""5,6"" Value2=""3,4"" Value3=""2,3"" />
  <Data Type=""UPGRADE_GEAR"" StringID=""S2"" Value=""0,6,7"" Value2=""1"" Value3=""1"" />
</SystemMessage></SystemMessageTable>");
        }

        private static GearItem Gear(int rarity, params (int rarity, GearOptionGroupType group)[] options)
        {
            return new GearItem { Rarity = rarity, Options = options.Select(o => new GearOption { Rarity = o.rarity, GroupType = o.group }).ToList() };
        }

        private const GearOptionGroupType SUB = GearOptionGroupType.SUB;
        private const GearOptionGroupType MAIN = GearOptionGroupType.MAIN;

        [Fact]
        public void CheckSystemMsgByValue()
        {
            LoadMessages();
            SystemMessageTable table = SystemMessageTable.Instance;

            // A value listed in Value passes (6), and an unlisted one fails (4).
            Assert.True(table.CheckSystemMsg(eSystemMessageType.GET_GEAR, 6));
            Assert.True(table.CheckSystemMsg(eSystemMessageType.UPGRADE_GEAR, 7));
            Assert.False(table.CheckSystemMsg(eSystemMessageType.GET_GEAR, 4));
            // 0 fails even though UPGRADE_GEAR lists it. A type with no row (CHANGE_GEAR_OPTION)
            // fails for any value.
            Assert.False(table.CheckSystemMsg(eSystemMessageType.UPGRADE_GEAR, 0));
            Assert.False(table.CheckSystemMsg(eSystemMessageType.CHANGE_GEAR_OPTION, 6));
        }

        [Fact]
        public void CheckSystemMsgByGearData()
        {
            LoadMessages();
            SystemMessageTable table = SystemMessageTable.Instance;

            // Rarity alone does not decide the outcome. A rarity 6 item fails without a premium
            // type but passes as Premium, and the Omega item passes at rarity 1. Null fails.
            Assert.True(table.CheckSystemMsg(eSystemMessageType.GET_GEAR, new GearItemData { itemID = 24059, rarity = 1, premiumGear = PremiumGearType.Omega }));
            Assert.False(table.CheckSystemMsg(eSystemMessageType.GET_GEAR, new GearItemData { itemID = 45025, rarity = 6 }));
            Assert.True(table.CheckSystemMsg(eSystemMessageType.GET_GEAR, new GearItemData { itemID = 45026, rarity = 6, premiumGear = PremiumGearType.Premium }));
            Assert.False(table.CheckSystemMsg(eSystemMessageType.GET_GEAR, new GearItemData { itemID = 45026, rarity = 4 }));
            Assert.False(table.CheckSystemMsg(eSystemMessageType.GET_GEAR, (GearItemData)null));
        }

        [Fact]
        public void CheckSystemMsgByGearNeedsEnoughStrongSubOptions()
        {
            LoadMessages();
            SystemMessageTable table = SystemMessageTable.Instance;

            // For gear rarity 6, the expectations fit the second entries of Value2 (4) as the
            // lowest counted SUB rarity and Value3 (3) as the count needed. Three SUB options of 4
            // or more pass, while 4, 5 and 3 reach only two.
            Assert.True(table.CheckSystemMsg(eSystemMessageType.GET_GEAR, Gear(6, (4, SUB), (5, SUB), (4, SUB))));
            Assert.False(table.CheckSystemMsg(eSystemMessageType.GET_GEAR, Gear(6, (4, SUB), (5, SUB), (3, SUB), (6, MAIN))));
            // Rarity 5 uses the first entries, 3 and 2, so two SUB options of rarity 3 pass.
            // Rarity 4 is not listed and fails whatever its options.
            Assert.True(table.CheckSystemMsg(eSystemMessageType.GET_GEAR, Gear(5, (3, SUB), (3, SUB))));
            Assert.False(table.CheckSystemMsg(eSystemMessageType.GET_GEAR, Gear(4, (6, SUB), (6, SUB), (6, SUB))));
            Assert.False(table.CheckSystemMsg(eSystemMessageType.UPGRADE_GEAR, Gear(7, (6, SUB))));
        }

        [Fact]
        public void LowRarityIsTheWeakestQualifyingSubOption()
        {
            LoadMessages();
            SystemMessageTable table = SystemMessageTable.Instance;

            // Counting only SUB options of rarity 4 or more, the weakest is 4. When none qualify,
            // or the gear rarity is not listed, 7 is returned.
            Assert.Equal(4, table.GetLowRarity(eSystemMessageType.GET_GEAR, Gear(6, (5, SUB), (4, SUB), (3, SUB), (6, MAIN))));
            Assert.Equal(7, table.GetLowRarity(eSystemMessageType.GET_GEAR, Gear(6, (3, SUB), (5, MAIN))));
            Assert.Equal(7, table.GetLowRarity(eSystemMessageType.GET_GEAR, Gear(4, (6, SUB))));
        }

        [Fact]
        public void OptionCountCountsQualifyingSubOptions()
        {
            LoadMessages();

            // Only 5 and 4 are counted; the SUB of rarity 3 and the MAIN of rarity 6 are not.
            Assert.Equal(2, SystemMessageTable.Instance.GetOptionCount(eSystemMessageType.GET_GEAR, Gear(6, (5, SUB), (4, SUB), (3, SUB), (6, MAIN))));
        }

        [Fact]
        public void DuplicateTypeFailsTheBuild()
        {
            string message;
            // A repeated Type fails the build; the message is not checked.
            Assert.False(TableFiles.TryLoad(SystemMessageTable.Instance, @"<SystemMessageTable><SystemMessage>
  <Data Type=""GET_GEAR"" Value=""5"" Value2=""3"" Value3=""2"" /><Data Type=""GET_GEAR"" Value=""6"" Value2=""3"" Value3=""2"" />
</SystemMessage></SystemMessageTable>", out message));
        }
    }
}
