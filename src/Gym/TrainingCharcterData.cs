/*
 * Describes a training character read from XML: maximum stat levels per punch type, a glove preset
 * ID, costume part IDs and a knockout image. CharacterStats builds a StatData from the Max* values
 * on its first read and caches it. Later changes to those values therefore do not show in it
 * unless the cache is cleared. outfitGear looks up the glove preset on every read. GetCostumeItems
 * joins that glove's id with the equipped part IDs and keeps only IDs that the game item table
 * returns data for.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Stat;
using Evdebex.Xml;
using Evdebex.GearPreset;
using Evdebex.GameItem;
using Evdebex.Common;

namespace Evdebex.Gym
{
    public class TrainingCharcterData
    {
        
        [XmlAttribute("TrainingCharacterID")]
        public int TrainingCharacterID { get; set; }
        [XmlAttribute("Desc")]
        public string Desc { get; set; }

        /// <summary>
        /// The Max* attributes below are copied into CharacterStats, each as the level of its
        /// matching StatType.
        /// </summary>
        [XmlAttribute("MaxPowerJab")]
        public int MaxPowerJab { get; set; }
        [XmlAttribute("MaxPowerHook")]
        public int MaxPowerHook { get; set; }
        [XmlAttribute("MaxPowerUppercut")]
        public int MaxPowerUppercut { get; set; }

        [XmlAttribute("MaxResistJab")]
        public int MaxResistJab { get; set; }
        [XmlAttribute("MaxResistHook")]
        public int MaxResistHook { get; set; }
        [XmlAttribute("MaxResistUppercut")]
        public int MaxResistUppercut { get; set; }

        [XmlAttribute("MaxSpeedJab")]
        public int MaxSpeedJab { get; set; }
        [XmlAttribute("MaxSpeedHook")]
        public int MaxSpeedHook { get; set; }
        [XmlAttribute("MaxSpeedUppercut")]
        public int MaxSpeedUppercut { get; set; }

        [XmlAttribute("MaxCombinationJab")]
        public int MaxCombinationJab { get; set; }
        [XmlAttribute("MaxCombinationHook")]
        public int MaxCombinationHook { get; set; }
        [XmlAttribute("MaxCombinationUppercut")]
        public int MaxCombinationUppercut { get; set; }

        [XmlAttribute("MaxHealth")]
        public int MaxHealth { get; set; }
        [XmlAttribute("MaxRecovery")]
        public int MaxRecovery { get; set; }

        [XmlAttribute("MaxSpeedDownJab")]
        public int MaxSpeedDownJab { get; set; }
        [XmlAttribute("MaxSpeedDownHook")]
        public int MaxSpeedDownHook { get; set; }
        [XmlAttribute("MaxSpeedDownUppercut")]
        public int MaxSpeedDownUppercut { get; set; }

        [XmlAttribute("MaxCombinationDownJab")]
        public int MaxCombinationDownJab { get; set; }
        [XmlAttribute("MaxCombinationDownHook")]
        public int MaxCombinationDownHook { get; set; }
        [XmlAttribute("MaxCombinationDownUppercut")]
        public int MaxCombinationDownUppercut { get; set; }


        /// <summary>
        /// These are public fields, not properties, and XmlSerializer fills them from the named
        /// attributes just the same.
        /// </summary>
        [XmlAttribute("Gloves_MainPreset_ID")]
        public int GloveMainPresetId;

        [XmlAttribute("Skin")]
        public int EquipSkinID;
        [XmlAttribute("Hair")]
        public int EquipHairID;
        [XmlAttribute("Head")]
        public int EquipHeadID;
        [XmlAttribute("Face")]
        public int EquipFaceID;
        [XmlAttribute("Top")]
        public int EquipTopID;
        [XmlAttribute("Bottoms")]
        public int EquipBottomID;
        [XmlAttribute("Shoes")]
        public int EquipShoesID;
        [XmlAttribute("Acc")]
        public int EquipAccID;        
        [XmlAttribute("Mustache")]
        public int EquipMustacheID;
        [XmlAttribute("Belt")]
        public int EquipBeltID;

        [XmlAttribute("Knockout_Image")]
        public string knockoutImage;

        /// <summary>
        /// Backing cache for CharacterStats. It is publicly settable, so assigning null makes the
        /// next CharacterStats read rebuild from the Max* values, and assigning any StatData makes
        /// CharacterStats return that object as it is.
        /// </summary>
        [XmlIgnore]
        public StatData CharacterStats_ { get; set; }

        [XmlIgnore]
        public StatData CharacterStats {
            get {
                if (CharacterStats_ != null) {
                    return CharacterStats_;
                }

                // A new StatData(0) gets one UpdateStat call per Max* value, twenty in all, each
                // passing that value as the level of its StatType.
                CharacterStats_ = new StatData(0);

                //신규 파워 스탯
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.POWER_JAB, STAT_LEVEL = MaxPowerJab });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.POWER_HOOK, STAT_LEVEL = MaxPowerHook });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.POWER_UPPERCUT, STAT_LEVEL = MaxPowerUppercut });
                //신규 저항 스탯
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.RESIST_JAB, STAT_LEVEL = MaxResistJab });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.RESIST_HOOK, STAT_LEVEL = MaxResistHook });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.RESIST_UPPERCUT, STAT_LEVEL = MaxResistUppercut });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.COMBINATION_JAB, STAT_LEVEL = MaxCombinationJab });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.COMBINATION_HOOK, STAT_LEVEL = MaxCombinationHook });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.COMBINATION_UPPERCUT, STAT_LEVEL = MaxCombinationUppercut });
                //신규 연타 스탯
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.SPEED_JAB, STAT_LEVEL = MaxSpeedJab });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.SPEED_HOOK, STAT_LEVEL = MaxSpeedHook });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.SPEED_UPPERCUT, STAT_LEVEL = MaxSpeedUppercut });
                //신규 특수 스탯
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.HEALTH, STAT_LEVEL = MaxHealth });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.RECOVERY, STAT_LEVEL = MaxRecovery });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.SPEED_DOWN_JAB, STAT_LEVEL = MaxSpeedDownJab });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.SPEED_DOWN_HOOK, STAT_LEVEL = MaxSpeedDownHook });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.SPEED_DOWN_UPPERCUT, STAT_LEVEL = MaxSpeedDownUppercut });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.COMBINATION_DOWN_JAB, STAT_LEVEL = MaxCombinationDownJab });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.COMBINATION_DOWN_HOOK, STAT_LEVEL = MaxCombinationDownHook });
                CharacterStats_.UpdateStat(new StatItem { STAT_ID = StatType.COMBINATION_DOWN_UPPERCUT, STAT_LEVEL = MaxCombinationDownUppercut });

                // Later reads return this same object, so changes to the Max* values after the
                // first read do not reach it.
                return CharacterStats_;
            }
        }


        [XmlIgnore]
        public GearItem outfitGear
        {
            get
            {
                // Looked up again on every read and not cached; when GearsPresetTable returns null
                // for GloveMainPresetId, the property returns null.
                GearsPresetData gloveData = GearsPresetTable.Instance.Get(GloveMainPresetId);
                if (gloveData != null)
                {
                    return gloveData.ToGloveItem();
                }
                return null;
            }
        }

        public List<InventoryItem> GetCostumeItems()
        {
            List<InventoryItem> costumeItems = new List<InventoryItem>();


            int GlovesID = 0;
            // outfitGear is read twice here, so the preset lookup and ToGloveItem run twice;
            // without a preset the glove slot stays 0.
            if (outfitGear != null)
            {
                GlovesID = outfitGear.id;
            }
            
            
            // The glove comes first, then the part IDs in declaration order; the returned list
            // keeps this order with unknown IDs left out.
            int[] costumeArray = new int[] { GlovesID, EquipSkinID, EquipHairID, EquipHeadID, EquipFaceID, EquipTopID, EquipBottomID, EquipShoesID, EquipAccID, EquipMustacheID, EquipBeltID };

            for (int i = 0; i < costumeArray.Length; i++)
            {
                // Every ID, 0 included, goes through the item-table check, so whether an unset
                // slot appears depends only on GetItemData.
                InventoryItem item = MakeCostumeItem(costumeArray[i]);
                if (item != null){
                    costumeItems.Add(item);
                }
            }
         
            return costumeItems;
        }

        /// <summary>
        /// Returns null when GameItemTable has no data for id; otherwise it returns a new
        /// InventoryItem whose initializer sets only id.
        /// </summary>
        static InventoryItem MakeCostumeItem(int id)
        {
            if (GameItemTable.Instance.GetItemData(id) == null)
                return null;

            return new InventoryItem { id = id };
        }



    }
}
