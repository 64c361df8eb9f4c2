/*
 * Loads skills keyed by Skill_ID, a map from ability ID to max level, and a single NormalPreset
 * from SkillTable XML. A skill row names up to three abilities, SkillItem holds three ability
 * levels, and SkillSlotItem places an equipped skill in a slot. The ability map and the preset are
 * filled only after the skill rows are added successfully, and Release resets all three.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.Skill
{
    public enum SkillType
    {
        NORMAL = 0,
        STANCE,
        CLAN,
    }

    public class SkillItemData
    {
        [XmlAttribute("Skill_ID")]
        public int Skill_ID { get; set; }

        [XmlAttribute("Skill_Type")]
        public SkillType Skill_Type { get; set; }

        /// <summary>
        /// The XML attributes are AbilityID_01 to _03 while the properties are AbilityID_1 to _3;
        /// the AbilityId_0N methods return the same values.
        /// </summary>
        [XmlAttribute("AbilityID_01")]
        public int AbilityID_1 { get; set; }

        [XmlAttribute("AbilityID_02")]
        public int AbilityID_2 { get; set; }

        [XmlAttribute("AbilityID_03")]
        public int AbilityID_3 { get; set; }

        public int AbilityId_01() { return AbilityID_1; }
        public int AbilityId_02() { return AbilityID_2; }
        public int AbilityId_03() { return AbilityID_3; }

        public bool IsClanSkill()
        {
            return Skill_Type == SkillType.CLAN;
        }
    }

    public class SkillAbilityData
    {
        [XmlAttribute("AbilityID")]
        public int AbilityID { get; set; }

        [XmlAttribute("MaxLevel")]
        public int MaxLevel { get; set; }
    }

    public class SkillPresetData
    {
        [XmlAttribute("PresetIdx")]
        public int PresetIdx { get; set; }
    }

    [XmlRoot("SkillTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class SkillContainer
    {
        [XmlArray("SkillList")]
        [XmlArrayItem("Data", typeof(SkillItemData))]
        public List<SkillItemData> items { get; set; }

        [XmlArray("AbilityList")]
        [XmlArrayItem("Data", typeof(SkillAbilityData))]
        public List<SkillAbilityData> abilities { get; set; }

        /// <summary>
        /// A single element, not a list; if it is absent, NormalPreset is still null after Build.
        /// </summary>
        [XmlElement("NormalPreset")]
        public SkillPresetData NormalPreset { get; set; }
    }

    public class SkillTable : BaseTable<int, SkillItemData, SkillContainer, SkillTable>
    {
        /// <summary>
        /// Filled from the AbilityList rows by Build and read by GetAbilityMaxLevel.
        /// </summary>
        private Dictionary<int, int> abilityMaxLevels = new Dictionary<int, int>();

        public SkillPresetData NormalPreset { get; private set; }

        protected override bool Build(ref string message, SkillContainer container, bool checkValidity)
        {
            if (!AddItems(ref message, container.items, data => data.Skill_ID, data => data))
            {
                return false;
            }
            // Uses indexer assignment, so a repeated AbilityID does not fail and the last row
            // wins: rows (7, 5) and then (7, 8) leave 8.
            foreach (SkillAbilityData ability in container.abilities)
            {
                abilityMaxLevels[ability.AbilityID] = ability.MaxLevel;
            }
            NormalPreset = container.NormalPreset;
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public SkillItemData GetSkillItemData(int skillId)
        {
            return Get(skillId);
        }

        /// <summary>
        /// 0 for an unknown ability.
        /// </summary>
        public int GetAbilityMaxLevel(int abilityId)
        {
            int maxLevel;
            // When the ID is absent, TryGetValue sets maxLevel to 0, and that is what gets
            // returned.
            abilityMaxLevels.TryGetValue(abilityId, out maxLevel);
            return maxLevel;
        }

        public override void Release()
        {
            items.Clear();
            abilityMaxLevels.Clear();
            // Also reset, so a stale preset is not seen between Release and the next Build.
            NormalPreset = null;
        }
    }

    public class BaseSkillItem
    {
        public int Skill_ID { get; set; }
    }

    public class SkillItem : BaseSkillItem
    {
        public int AbilityLevel_1 { get; set; }
        public int AbilityLevel_2 { get; set; }
        public int AbilityLevel_3 { get; set; }
    }

    public class SkillSlotItem
    {
        /// <summary>
        /// The slot of the stance skill; other skills take slots from 1.
        /// </summary>
        public const byte StanceSkillSlotIdx = 0;

        /// <summary>
        /// A byte, so slots run from 0 to 255, and 0 is reserved for the stance skill.
        /// </summary>
        public byte SlotIdx { get; set; }
        /// <summary>
        /// A short, so it holds skill IDs only up to 32767, although Skill_ID is an int.
        /// </summary>
        public short EquippedSkillId { get; set; }
        public int SkillPresetIdx { get; set; }
        public bool IsEquipped { get; set; }
    }
}
