/*
 * Loads the gear and costume rows of one GameItemTable XML into a single map keyed by item ID and
 * tags each row with its category as it is added. Lookups return the base row, or only gear rows
 * through GetGear. GearOptionTable loads gear options keyed by OptionID in the same way.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.GameItem
{
    /// <summary>
    /// Gear and costume rows of one item XML.
    /// </summary>
    [XmlRoot("GameItemTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class GameItemContainer
    {
        [XmlArray("GearItemList")]
        [XmlArrayItem("Data", typeof(GearItemData))]
        public List<GearItemData> gears { get; set; }

        [XmlArray("CostumeItemList")]
        [XmlArrayItem("Data", typeof(CostumeItemData))]
        public List<CostumeItemData> costumes { get; set; }
    }

    public class GameItemTable : BaseTable<int, ItemData, GameItemContainer, GameItemTable>
    {
        /// <summary>
        /// Gears are read before costumes; an item ID used twice fails the build.
        /// </summary>
        protected override bool Build(ref string message, GameItemContainer container, bool checkValidity)
        {
            // Short-circuits, so if the gears fail, no costumes are added at all.
            if (!Add(ref message, container.gears, GameItemCategory.GEAR) || !Add(ref message, container.costumes, GameItemCategory.COSTUME))
            {
                return false;
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        private bool Add<T>(ref string message, List<T> rows, GameItemCategory category) where T : ItemData
        {
            // A missing list element leaves the property null, and that counts as no rows rather
            // than as a failure.
            if (rows == null)
            {
                return true;
            }
            foreach (T data in rows)
            {
                // The category is set on every row before AddItems runs, so even rows of a batch
                // that then fails carry it.
                data.initCategory(category);
            }
            // The value selector upcasts each row so that gears and costumes share the ItemData
            // value type of one map.
            return AddItems(ref message, rows, data => data.itemID, data => (ItemData)data);
        }

        public ItemData GetItemData(int itemId)
        {
            return Get(itemId);
        }

        public GearItemData GetGear(int itemId)
        {
            // The as cast gives null both for an unknown ID and for the ID of a costume.
            return Get(itemId) as GearItemData;
        }

        public override void Release()
        {
            items.Clear();
        }
    }

    public class GearOption
    {
        [XmlAttribute("OptionID")]
        public int OptionID { get; set; }

        [XmlAttribute("Rarity")]
        public int Rarity { get; set; }

        [XmlAttribute("GroupType")]
        public GearOptionGroupType GroupType { get; set; }
    }

    [XmlRoot("GearOptionTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class GearOptionContainer
    {
        [XmlArray("GearOptionList")]
        [XmlArrayItem("Data", typeof(GearOption))]
        public List<GearOption> items { get; set; }
    }

    public class GearOptionTable : BaseTable<int, GearOption, GearOptionContainer, GearOptionTable>
    {
        protected override bool Build(ref string message, GearOptionContainer container, bool checkValidity)
        {
            // Options are keyed by OptionID; Rarity and GroupType are only kept on the row.
            if (!AddItems(ref message, container.items, option => option.OptionID, option => option))
            {
                return false;
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            items.Clear();
        }
    }
}
