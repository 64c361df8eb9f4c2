/*
 * Defines the item enums and item row classes. ItemData rows carry an ItemID attribute plus a
 * category, which stays NONE until the loading table calls initCategory. Gear rows add rarity,
 * premium kind and glove or armor type, while ConsumeItemData derives from GameItemData directly.
 * GearItem, InventoryItem and GearSlotItem describe owned items by item ID and serial number.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.GameItem
{
    public enum GameItemCategory
    {
        /// <summary>
        /// NONE is 0, the value _category holds before initCategory runs.
        /// </summary>
        NONE = 0,
        GEAR,
        COSTUME,
        PROFILE,
    }

    public enum PremiumGearType
    {
        Normal = 0,
        Premium,
        Omega,
    }

    public enum Rarity
    {
        /// <summary>
        /// Numbering starts at 4. GearItemData.rarity is a plain int, so the value in the file is
        /// not checked against these members.
        /// </summary>
        Superior = 4,
        Unique = 5,
        Epic = 6,
        Legendary = 7,
    }

    public enum ConsumeType
    {
        NONE = 0,
        ADD_OPTIONCOIN,
        ADD_GIFTRECEIPT,
        ADD_KOUTCOIN,
        IMMEDIATELY_RECOVERY_HP,
    }

    public enum CostumeType
    {
        SKIN,
        HAIR,
        HEAD,
        FACE,
        TOP,
        BOTTOM,
        SHOES,
        ACC,
        MUSTACHE,
        BELT,
    }

    public enum GearItemType
    {
        GLOVE,
        ARMOR,
    }

    public enum GearOptionGroupType
    {
        MAIN,
        SUB,
    }

    public enum GearOptionType
    {
    }

    /// <summary>
    /// Base of every item row: the shared item ID and the category the loading table assigns.
    /// </summary>
    public class GameItemData
    {
        [XmlAttribute("ItemID")]
        public int itemID { get; set; }

        /// <summary>
        /// Set only through initCategory. The serializer never fills it, because category has no
        /// setter and is marked XmlIgnore.
        /// </summary>
        private GameItemCategory _category;

        [XmlIgnore]
        public virtual GameItemCategory category
        {
            get { return _category; }
        }

        public virtual void initCategory(GameItemCategory type)
        {
            _category = type;
        }

        /// <summary>
        /// Splits a comma list of item IDs; an empty string gives null.
        /// </summary>
        public static void ParseParam(string param, out int[] values)
        {
            values = null;
            // Null or empty input gives values as null rather than an empty array, so callers must
            // check for null.
            if (string.IsNullOrEmpty(param))
            {
                return;
            }
            // For example, "101,102,7" splits into three tokens and gives {101, 102, 7}.
            string[] tokens = param.Split(',');
            values = new int[tokens.Length];
            for (int i = 0; i < tokens.Length; i++)
            {
                // int.Parse throws FormatException on an empty token, such as one from "1,,2" or a
                // trailing comma, and throws OverflowException for numbers outside the int range.
                values[i] = int.Parse(tokens[i]);
            }
        }
    }

    /// <summary>
    /// A row of GameItemTable.
    /// </summary>
    public class ItemData : GameItemData
    {
    }

    public class GearItemData : ItemData
    {
        [XmlAttribute("Rarity")]
        public int rarity { get; set; }

        [XmlAttribute("PremiumGear")]
        public PremiumGearType premiumGear { get; set; }

        [XmlAttribute("GearItemType")]
        public GearItemType gearItemType { get; set; }
    }

    public class CostumeItemData : ItemData
    {
    }

    /// <summary>
    /// Derives from GameItemData rather than ItemData, so it cannot pass through GameItemTable,
    /// whose rows must be ItemData.
    /// </summary>
    public class ConsumeItemData : GameItemData
    {
        [XmlAttribute("ConsumeType")]
        public ConsumeType consumeType { get; set; }
    }

    [XmlRoot("ConsumeItemTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class ConsumeItemContainer
    {
        [XmlArray("ConsumeItemList")]
        [XmlArrayItem("Data", typeof(ConsumeItemData))]
        public List<ConsumeItemData> items { get; set; }
    }

    /// <summary>
    /// A gear the player owns.
    /// </summary>
    public class GearItem
    {
        public int id { get; set; }
        /// <summary>
        /// Serial number of this owned copy; id names the item row it comes from.
        /// </summary>
        public long sn { get; set; }
        public int level { get; set; }
        public int MaxLevel { get; set; }
        public int Rarity { get; set; }
        public List<GearOption> Options { get; set; }
    }

    public class InventoryItem
    {
        public int id { get; set; }
        public long sn { get; set; }
    }

    public class GearSlotItem
    {
        public long GloveSn { get; set; }
        /// <summary>
        /// A byte, so slot indexes run from 0 to 255.
        /// </summary>
        public byte SlotIdx { get; set; }
        public bool MainSlot { get; set; }
    }
}
