/*
 * Loads preset gloves from the GearsPresetList element, keyed by PresetID. ToGloveItem turns a row
 * into an owned GearItem. It copies the item ID, rarity and levels, and gives the glove no
 * options.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.GameItem;
using Evdebex.Xml;

namespace Evdebex.GearPreset
{
    [XmlRoot("GearsPresetTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class GearsPresetContainer
    {
        [XmlArray("GearsPresetList")]
        [XmlArrayItem("Data", typeof(GearsPresetData))]
        public List<GearsPresetData> items { get; set; }
    }

    /// <summary>
    /// A ready-made glove for NPCs, bots and training characters.
    /// </summary>
    public class GearsPresetData
    {
        /// <summary>
        /// The table key, which ToGloveItem also uses as the glove's serial number.
        /// </summary>
        [XmlAttribute("PresetID")]
        public int PresetID { get; set; }

        [XmlAttribute("ItemID")]
        public int ItemID { get; set; }

        [XmlAttribute("Rarity")]
        public int Rarity { get; set; }

        [XmlAttribute("Level")]
        public int Level { get; set; }

        [XmlAttribute("MaxLevel")]
        public int MaxLevel { get; set; }

        /// <summary>
        /// A new item on each call; its serial number is the preset ID, so every call for one
        /// preset names the same glove.
        /// </summary>
        public GearItem ToGloveItem()
        {
            // For example, PresetID 12, ItemID 3001, Level 5 and MaxLevel 10 give a GearItem with
            // id 3001, sn 12 and level 5 of 10. Assigning to sn widens the int preset ID to long.
            return new GearItem
            {
                id = ItemID,
                sn = PresetID,
                level = Level,
                MaxLevel = MaxLevel,
                Rarity = Rarity,
                Options = new List<GearOption>(),
            };
        }
    }

    public class GearsPresetTable : BaseTable<int, GearsPresetData, GearsPresetContainer, GearsPresetTable>
    {
        protected override bool Build(ref string message, GearsPresetContainer container, bool checkValidity)
        {
            // Rows are stored under PresetID, and a lookup returns the row itself, not a GearItem.
            if (!AddItems(ref message, container.items, data => data.PresetID, data => data))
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
