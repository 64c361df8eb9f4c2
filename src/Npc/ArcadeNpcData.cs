/*
 * Describes one arcade NPC as a row of XML attributes that XmlSerializer reads into an
 * ArcadeNpcData, and collects such rows in an ArcadeNpcContainer. Many numeric stats sit in ev_int
 * fields behind int properties, and those properties are what the serializer reads and writes. The
 * XmlIgnore properties turn the raw attributes into game objects: stats, VIP info, skills, skill
 * slots, gears and costume items. They look those up in shared table singletons. stat, vip, skills
 * and skillSlots build their result on first read and keep it, so field changes made after that
 * read do not show up in them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Security;

namespace Evdebex.Npc
{
    /// <summary>
    /// One NPC entry; public fields and properties map one-to-one onto attributes of a "Data"
    /// element, and everything marked XmlIgnore is derived from them at run time.
    /// </summary>
    public class ArcadeNpcData
    {
        /// <summary>
        /// Keeps "unknown" when the XML element has no Country attribute, since the serializer only
        /// assigns attributes that are present.
        /// </summary>
        [XmlAttribute("Country")] public string Country = "unknown";

        /// <summary>
        /// Each ev_int field like this one is XmlIgnore and backs the int property that follows it.
        /// The serializer only sees the property, and every get and set passes through the
        /// conversions that ev_int itself defines.
        /// </summary>
        [XmlIgnore] protected ev_int _NpcID;

        [XmlAttribute("Idx")]
        public int NpcID
        {
            get { return (int)_NpcID; }
            set { _NpcID = value; }
        }

        [XmlIgnore] protected ev_int _NpcMissionID;

        [XmlAttribute("NpcMission_Idx")]
        public int NpcMissionID
        {
            get { return (int)_NpcMissionID; }
            set { _NpcMissionID = value; }
        }

        [XmlAttribute("Active")] public bool Active;
        [XmlAttribute("Tutorial")] public bool isTutorial;
        [XmlAttribute("Level")] public int Level;
        [XmlAttribute("UnLockCondition")] public int UnlockCondition;
        [XmlAttribute("AutoModeCondition")] public int AutoModeCondition;

        [XmlIgnore] protected ev_int _aiID;

        [XmlAttribute("AiIdx")]
        public int Ai_Idx
        {
            get { return (int)_aiID; }
            set { _aiID = value; }
        }

        [XmlIgnore] protected ev_int _PowerJab;

        [XmlAttribute("PowerJab")]
        public int PowerJab
        {
            get { return (int)_PowerJab; }
            set { _PowerJab = value; }
        }

        [XmlIgnore] protected ev_int _PowerHook;

        [XmlAttribute("PowerHook")]
        public int PowerHook
        {
            get { return (int)_PowerHook; }
            set { _PowerHook = value; }
        }

        [XmlIgnore] protected ev_int _PowerUpper;

        [XmlAttribute("PowerUpper")]
        public int PowerUpper
        {
            get { return (int)_PowerUpper; }
            set { _PowerUpper = value; }
        }

        [XmlIgnore] protected ev_int _ResistJab;

        [XmlAttribute("ResistJab")]
        public int ResistJab
        {
            get { return (int)_ResistJab; }
            set { _ResistJab = value; }
        }

        [XmlIgnore] protected ev_int _ResistHook;

        [XmlAttribute("ResistHook")]
        public int ResistHook
        {
            get { return (int)_ResistHook; }
            set { _ResistHook = value; }
        }

        [XmlIgnore] protected ev_int _ResistUpper;

        [XmlAttribute("ResistUpper")]
        public int ResistUpper
        {
            get { return (int)_ResistUpper; }
            set { _ResistUpper = value; }
        }

        /// <summary>
        /// The combination and critical values, unlike the power, resist, speed and down stats, are
        /// plain int fields with no ev_int backing.
        /// </summary>
        [XmlAttribute("CombJab")] public int CombinationJab;

        [XmlAttribute("CombHook")] public int CombinationHook;

        [XmlAttribute("CombUpper")] public int CombinationUpper;

        [XmlAttribute("CriticalJab")] public int CriticalJab;

        [XmlAttribute("CriticalHook")] public int CriticalHook;

        [XmlAttribute("CriticalUpper")] public int CriticalUpper;

        [XmlIgnore] protected ev_int _SpeedJab;

        [XmlAttribute("SpeedJab")]
        public int SpeedJab
        {
            get { return (int)_SpeedJab; }
            set { _SpeedJab = value; }
        }

        [XmlIgnore] protected ev_int _SpeedHook;

        [XmlAttribute("SpeedHook")]
        public int SpeedHook
        {
            get { return (int)_SpeedHook; }
            set { _SpeedHook = value; }
        }

        [XmlIgnore] protected ev_int _SpeedUpper;

        [XmlAttribute("SpeedUpper")]
        public int SpeedUpper
        {
            get { return (int)_SpeedUpper; }
            set { _SpeedUpper = value; }
        }

        [XmlIgnore] protected ev_int _Health;

        [XmlAttribute("Health")]
        public int Health
        {
            get { return (int)_Health; }
            set { _Health = value; }
        }

        [XmlIgnore] protected ev_int _HealthCustom;

        [XmlAttribute("HealthCustom")]
        public int HealthCustom
        {
            get { return (int)_HealthCustom; }
            set { _HealthCustom = value; }
        }

        [XmlIgnore] protected ev_int _Recovery;

        [XmlAttribute("Recovery")]
        public int Recovery
        {
            get { return (int)_Recovery; }
            set { _Recovery = value; }
        }

        [XmlIgnore] protected ev_int _SpeedDownJab;

        [XmlAttribute("SpeedDownJab")]
        public int SpeedDownJab
        {
            get { return (int)_SpeedDownJab; }
            set { _SpeedDownJab = value; }
        }

        [XmlIgnore] protected ev_int _SpeedDownHook;

        [XmlAttribute("SpeedDownHook")]
        public int SpeedDownHook
        {
            get { return (int)_SpeedDownHook; }
            set { _SpeedDownHook = value; }
        }

        [XmlIgnore] protected ev_int _SpeedDownUpper;

        [XmlAttribute("SpeedDownUpper")]
        public int SpeedDownUpper
        {
            get { return (int)_SpeedDownUpper; }
            set { _SpeedDownUpper = value; }
        }

        [XmlIgnore] protected ev_int _CombDownJab;

        [XmlAttribute("CombDownJab")]
        public int CombDownJab
        {
            get { return (int)_CombDownJab; }
            set { _CombDownJab = value; }
        }

        [XmlIgnore] protected ev_int _CombDownHook;

        [XmlAttribute("CombDownHook")]
        public int CombDownHook
        {
            get { return (int)_CombDownHook; }
            set { _CombDownHook = value; }
        }

        [XmlIgnore] protected ev_int _CombDownUpper;

        [XmlAttribute("CombDownUpper")]
        public int CombDownUpper
        {
            get { return (int)_CombDownUpper; }
            set { _CombDownUpper = value; }
        }

        /// <summary>
        /// These five values are copied into the VipInfo that vip builds on first read; changing
        /// them afterwards does not update that cached object.
        /// </summary>
        [XmlAttribute("VIPID")] public int Vipid { get; set; }

        [XmlAttribute("Grade1")] public bool grade1 { get; set; }

        [XmlAttribute("Grade2")] public bool grade2 { get; set; }

        [XmlAttribute("Grade3")] public bool grade3 { get; set; }

        [XmlAttribute("Premium")] public bool Premium { get; set; }

        [XmlAttribute("Name")] public string Name { get; set; }

        /// <summary>
        /// Id looked up in the gear preset table by outfitGear; an id missing from that table
        /// yields no main glove and a 0 in GetCostumeItems.
        /// </summary>
        [XmlAttribute("Gloves_MainPreset_ID")] public int GloveMainPresetId;

        /// <summary>
        /// Comma-separated preset ids such as "3,7"; subGlovePresets parses it on every read.
        /// </summary>
        [XmlAttribute("Gears_Preset_ID_List")] public string GloveSubPresetIds;

        /// <summary>
        /// These equip ids, with the glove id first, are the list GetCostumeItems checks against
        /// the item table in this order.
        /// </summary>
        [XmlAttribute("Skin")] public int EquipSkinID;

        [XmlAttribute("Hair")] public int EquipHairID;

        [XmlAttribute("Head")] public int EquipHeadID;

        [XmlAttribute("Face")] public int EquipFaceID;

        [XmlAttribute("Top")] public int EquipTopID;

        [XmlAttribute("Bottoms")] public int EquipBottomID;

        [XmlAttribute("Shoes")] public int EquipShoesID;

        [XmlAttribute("Acc")] public int EquipAccID;

        [XmlAttribute("Mustache")] public int EquipMustacheID;

        [XmlAttribute("Belt")] public int EquipBeltID;

        [XmlAttribute("BodyShapeType")] public string BodyShapeType;
        /// <summary>
        /// Comma-separated skill ids; SkillSetLv must hold three comma-separated levels per id, in
        /// the same order, for skills to load anything.
        /// </summary>
        [XmlAttribute("SkillSet")] public string _skillIdSet;
        [XmlAttribute("SkillSetLv")] public string _skillLevelSet;
        [XmlAttribute("Gestures")] public string Gestures;
        [XmlAttribute("Image")] public string ImageName;
        [XmlAttribute("Scripts")] public string Scripts;
        [XmlAttribute("RequireAP")] public int RequireAP;
        [XmlAttribute("ScenarioCutSceneID")] public string ScenarioCutSceneID;
        [XmlAttribute("StorytellingEnterID")] public int StorytellingEnterID;
        [XmlAttribute("StorytellingClearID")] public int StorytellingClearID;
        [XmlAttribute("CostumeSetPresetId")] public int CostumeSetPresetId;

        /// <summary>
        /// Lazily filled caches; each stays null until its property is first read and nothing in
        /// this class resets it.
        /// </summary>
        [XmlIgnore]
        private List<Evdebex.Skill.BaseSkillItem> _skillCache = null;

        [XmlIgnore]
        private List<Evdebex.Skill.SkillSlotItem> _skillSlotCache = null;

        [XmlIgnore]
        private Stat.StatData _statCache = null;

        [XmlIgnore]
        private Vip.VipInfo _vip = null;

        [XmlIgnore]
        private KeyValuePair<string, int[]>[] _costumeCache = null;

        /// <summary>
        /// Built once on first read from the stat properties; a later edit to, say, PowerJab is not
        /// reflected in the returned StatData.
        /// </summary>
        [XmlIgnore]
        public Stat.StatData stat
        {
            get
            {
                if (_statCache == null)
                {
                    // HealthCustom is not copied into the stat set; it is exposed separately
                    // through useHealthCustom.
                    _statCache = new Stat.StatData(0);
                    _statCache.UpdateStat(Stat.StatType.COMBINATION_HOOK, CombinationHook);
                    _statCache.UpdateStat(Stat.StatType.COMBINATION_JAB, CombinationJab);
                    _statCache.UpdateStat(Stat.StatType.COMBINATION_UPPERCUT, CombinationUpper);
                    _statCache.UpdateStat(Stat.StatType.CRITICAL_HOOK, CriticalHook);
                    _statCache.UpdateStat(Stat.StatType.CRITICAL_JAB, CriticalJab);
                    _statCache.UpdateStat(Stat.StatType.CRITICAL_UPPERCUT, CriticalUpper);
                    _statCache.UpdateStat(Stat.StatType.HEALTH, Health);
                    _statCache.UpdateStat(Stat.StatType.POWER_HOOK, PowerHook);
                    _statCache.UpdateStat(Stat.StatType.POWER_JAB, PowerJab);
                    _statCache.UpdateStat(Stat.StatType.POWER_UPPERCUT, PowerUpper);
                    _statCache.UpdateStat(Stat.StatType.RECOVERY, Recovery);
                    _statCache.UpdateStat(Stat.StatType.RESIST_HOOK, ResistHook);
                    _statCache.UpdateStat(Stat.StatType.RESIST_JAB, ResistJab);
                    _statCache.UpdateStat(Stat.StatType.RESIST_UPPERCUT, ResistUpper);
                    _statCache.UpdateStat(Stat.StatType.SPEED_HOOK, SpeedHook);
                    _statCache.UpdateStat(Stat.StatType.SPEED_JAB, SpeedJab);
                    _statCache.UpdateStat(Stat.StatType.SPEED_UPPERCUT, SpeedUpper);
                    _statCache.UpdateStat(Stat.StatType.SPEED_DOWN_JAB, SpeedDownJab);
                    _statCache.UpdateStat(Stat.StatType.SPEED_DOWN_HOOK, SpeedDownHook);
                    _statCache.UpdateStat(Stat.StatType.SPEED_DOWN_UPPERCUT, SpeedDownUpper);
                    _statCache.UpdateStat(Stat.StatType.COMBINATION_DOWN_JAB, CombDownJab);
                    _statCache.UpdateStat(Stat.StatType.COMBINATION_DOWN_HOOK, CombDownHook);
                    _statCache.UpdateStat(Stat.StatType.COMBINATION_DOWN_UPPERCUT, CombDownUpper);
                }
                return _statCache;
            }
        }

        [XmlIgnore]
        public Vip.VipInfo vip
        {
            get
            {
                if (_vip == null)
                {
                    // _vip is assigned before the following lines read vip, so those reads return
                    // this same object instead of building another one.
                    _vip = new Vip.VipInfo();
                    vip.is_equipped = true;
                    vip.Vip_ID = Vipid;
                    vip.option1_unlock = grade1;
                    vip.option2_unlock = grade2;
                    vip.option3_unlock = grade3;
                    vip.premium_unlock = Premium;
                }
                return _vip;
            }
        }

        [XmlIgnore]
        public List<Skill.BaseSkillItem> skills
        {
            get
            {
                if (_skillCache == null)
                {
                    _skillCache = new List<Evdebex.Skill.BaseSkillItem>();
                    // The cache was already set to an empty list above, so this path returns a
                    // fresh empty list now and the cached empty list on every later read.
                    if (string.IsNullOrEmpty(_skillIdSet) == true || string.IsNullOrEmpty(_skillLevelSet) == true)
                    {
                        return new List<Evdebex.Skill.BaseSkillItem>();
                    }
                    string[] skillIds = _skillIdSet.Split(',');
                    string[] skiilLevels = _skillLevelSet.Split(',');

                    // Example: SkillSet "101,102" gives 2 ids and needs 6 levels. SkillSetLv
                    // "1,2,3,4,5,6" passes, and any levels beyond 6 are ignored.
                    int abilitySize = skillIds.Length * 3;

                    // Too few levels, or an entry that does not parse, rejects the whole set rather
                    // than loading a partial one. The empty cache is kept, so later reads return no
                    // skills as well.
                    if (abilitySize > skiilLevels.Length)
                    {
                        return _skillCache;
                    }

                    try
                    {
                        // Each id reads its own three levels by position, so an id missing from
                        // the skill table is skipped with its levels and shifts no later skill.
                        for (int i = 0; i < skillIds.Length; i++)
                        {
                            // With i = 1 the levels read are entries 3, 4 and 5; levelIdx is
                            // advanced after each read.
                            int levelIdx = i * 3;
                            int skillId = int.Parse(skillIds[i]);
                            Skill.SkillItemData skillData = Xml.BaseTable<int, Skill.SkillItemData, Skill.SkillContainer, Skill.SkillTable>.Instance.GetSkillItemData(skillId);
                            if (skillData != null)
                            {
                                int ability1 = 0;
                                int ability2 = 0;
                                int ability3 = 0;
                                int abilityMaxLevel;

                                abilityMaxLevel = Xml.BaseTable<int, Skill.SkillItemData, Skill.SkillContainer, Skill.SkillTable>.Instance.GetAbilityMaxLevel(skillData.AbilityId_01());
                                // Each level is capped at its ability's max level, so a stored 5
                                // with a max of 3 becomes 3; a smaller stored value is kept as is.
                                ability1 = Math.Min(int.Parse(skiilLevels[levelIdx++]), abilityMaxLevel);

                                abilityMaxLevel = Xml.BaseTable<int, Skill.SkillItemData, Skill.SkillContainer, Skill.SkillTable>.Instance.GetAbilityMaxLevel(skillData.AbilityId_02());
                                ability2 = Math.Min(int.Parse(skiilLevels[levelIdx++]), abilityMaxLevel);

                                abilityMaxLevel = Xml.BaseTable<int, Skill.SkillItemData, Skill.SkillContainer, Skill.SkillTable>.Instance.GetAbilityMaxLevel(skillData.AbilityId_03());
                                ability3 = Math.Min(int.Parse(skiilLevels[levelIdx++]), abilityMaxLevel);

                                // Stored as a SkillItem but listed as BaseSkillItem; only the id
                                // and the three clamped levels are set.
                                _skillCache.Add(new Skill.SkillItem() { Skill_ID = skillId, AbilityLevel_1 = ability1, AbilityLevel_2 = ability2, AbilityLevel_3 = ability3 });
                            }
                        }

                        // Reaching here means every id and level parsed; ids missing from the
                        // table have simply been left out.
                        return _skillCache;
                    }
                    catch (System.Exception) { _skillCache.Clear(); return _skillCache; }
                }
                return _skillCache;
            }
        }

        [XmlIgnore]
        public List<Skill.SkillSlotItem> skillSlots
        {
            get
            {
                // Available Skills
                if (_skillSlotCache == null)
                {
                    // All slots built here get this one preset index; the preset is read once per
                    // build, before the loop.
                    Skill.SkillPresetData presetData = Xml.BaseTable<int, Skill.SkillItemData, Skill.SkillContainer, Skill.SkillTable>.Instance.NormalPreset;
                    _skillSlotCache = new List<Evdebex.Skill.SkillSlotItem>();
                    // skills is itself cached, so each iteration reads the same list without
                    // reparsing the strings.
                    for (int i = 0; i < skills.Count; i++)
                    {
                        Skill.SkillSlotItem slotItem = new Evdebex.Skill.SkillSlotItem();
                        Skill.BaseSkillItem item = skills[i];
                        Skill.SkillItemData skillData = Xml.BaseTable<int, Skill.SkillItemData, Skill.SkillContainer, Skill.SkillTable>.Instance.Get(item.Skill_ID);
                        // A skill whose id is not found by Get is treated as non-stance and gets a
                        // numbered slot.
                        if (skillData != null && skillData.Skill_Type == Skill.SkillType.STANCE)
                        {
                            slotItem.SlotIdx = Skill.SkillSlotItem.StanceSkillSlotIdx;
                        }
                        else
                        {
                            // Numbering uses the count of slots already added, stance ones
                            // included. For skills A, B and C where B is a stance skill, A gets 1,
                            // B gets the stance slot and C gets 3.
                            slotItem.SlotIdx = (byte)(_skillSlotCache.Count + 1);
                        }
                        // The id is stored in a short field, and every slot is marked equipped.
                        slotItem.EquippedSkillId = (short)item.Skill_ID;
                        slotItem.SkillPresetIdx = presetData.PresetIdx;
                        slotItem.IsEquipped = true;

                        _skillSlotCache.Add(slotItem);
                    }
                }
                return _skillSlotCache;
            }
        }

        [XmlIgnore]
        public List<int> subGlovePresets
        {
            get
            {
                // Returns null, not an empty list, when no sub presets are set, and equippedGears
                // relies on that null check.
                if (string.IsNullOrEmpty(GloveSubPresetIds))
                {
                    return null;
                }
                List<int> presets = new List<int>();
                string[] strs = GloveSubPresetIds.Split(',');
                if (strs != null && strs.Length > 0)
                {
                    for (int i = 0; i < strs.Length; i++)
                    {
                        // No try/catch here, unlike skills: a non-numeric entry such as "3,x"
                        // makes int.Parse throw out of the getter.
                        presets.Add(int.Parse(strs[i]));
                    }
                    return presets;
                }
                return null;
            }
        }

        [XmlIgnore]
        public GameItem.GearItem outfitGear
        {
            get
            {
                // Not cached: every read performs a new table lookup, and equippedGears and
                // GetCostumeItems each read this property twice.
                GearPreset.GearsPresetData item = Xml.BaseTable<int, GearPreset.GearsPresetData, GearPreset.GearsPresetContainer, GearPreset.GearsPresetTable>.Instance.Get(GloveMainPresetId);
                if (item != null)
                {
                    return item.ToGloveItem();
                }
                return null;
            }
        }

        [XmlIgnore]
        public List<GameItem.GearItem> equippedGears
        {
            get
            {
                List<GameItem.GearItem> gears = new List<GameItem.GearItem>();
                // The main glove goes first, followed by the sub presets in their listed order;
                // ids missing from the preset table are skipped, and duplicates are kept.
                if (outfitGear != null)
                {
                    gears.Add(outfitGear);
                }
                List<int> subGloves = subGlovePresets;
                if (subGloves != null)
                {
                    for (int i = 0; i < subGloves.Count; i++)
                    {
                        GearPreset.GearsPresetData item = Xml.BaseTable<int, GearPreset.GearsPresetData, GearPreset.GearsPresetContainer, GearPreset.GearsPresetTable>.Instance.Get(subGloves[i]);
                        if (item != null)
                        {
                            gears.Add(item.ToGloveItem());
                        }
                    }
                }
                return gears;
            }
        }

        /// <summary>
        /// Builds an inventory item for each costume id that the game item table knows, keeping the
        /// fixed order of the array below.
        /// </summary>
        public List<GameItem.InventoryItem> GetCostumeItems()
        {
            List<GameItem.InventoryItem> result = new List<GameItem.InventoryItem>();
            // Stays 0 when there is no main glove; that 0 is then checked against the item table
            // like any other id.
            int glovePreset = 0;
            if (outfitGear != null)
            {
                glovePreset = outfitGear.id;
            }
            // The order here is glove, skin, hair, head, face, top, bottoms, shoes, accessory,
            // mustache, belt. Equal ids are not merged.
            int[] itemIds = new int[]
            {
                glovePreset,
                EquipSkinID,
                EquipHairID,
                EquipHeadID,
                EquipFaceID,
                EquipTopID,
                EquipBottomID,
                EquipShoesID,
                EquipAccID,
                EquipMustacheID,
                EquipBeltID
            };
            foreach (int itemId in itemIds)
            {
                // An id without item data is dropped, so the result can be shorter than the eleven
                // ids checked.
                GameItem.InventoryItem item = MakeCostumeItem(itemId);
                if (item != null)
                {
                    result.Add(item);
                }
            }
            return result;
        }
        /// <summary>
        /// Only checks that the id has item data; the returned item carries just that id and no
        /// other fields.
        /// </summary>
        static GameItem.InventoryItem MakeCostumeItem(int id)
        {
            GameItem.ItemData itemData = GameItem.GameItemTable.Instance.GetItemData(id);
            if (itemData == null)
            {
                return null;
            }
            return new Evdebex.GameItem.InventoryItem { id = id };
        }

        [XmlIgnore]
        public bool useHealthCustom
        {
            // True only for a positive HealthCustom; 0, the value when the attribute is absent,
            // and negative values both read as false.
            get { return HealthCustom > 0; }
        }

        /// <summary>
        /// Null until InitCostumeSetInfo is called, because it is not read from XML and has only a
        /// private setter.
        /// </summary>
        [XmlIgnore]
        public CostumeSet.CostumeSetInfoExt CostumeSetInfoExt { get; private set; }

        /// <summary>
        /// A null argument is replaced with a default CostumeSetInfoExt, so after this call the
        /// property is never null.
        /// </summary>
        public void InitCostumeSetInfo(CostumeSet.CostumeSetInfoExt costumeSetInfoExt)
        {
            CostumeSetInfoExt = costumeSetInfoExt ?? new CostumeSet.CostumeSetInfoExt();
        }
    }

    /// <summary>
    /// Root of the NPC table file. Each list is read from a wrapper element whose children are
    /// named "Data", and every list stays null if its wrapper element is absent.
    /// </summary>
    [XmlRoot("ArcadeNpcTable")]
    [Xml.XmlOption(Xml.UsingFlags.Client | Xml.UsingFlags.Server)]
    public class ArcadeNpcContainer
    {
        [XmlArray("ArcadeNpcData")]
        [XmlArrayItem("Data", typeof(ArcadeNpcData))]
        public List<ArcadeNpcData> NpcList { get; set; }

        [XmlArray("OnlineNpcData")]
        [XmlArrayItem("Data", typeof(OnlineNpcData))]
        public List<OnlineNpcData> OnlineList { get; set; }

        /// <summary>
        /// Unlike the other lists, its "Data" children carry plain integers as element text rather
        /// than attribute rows.
        /// </summary>
        [XmlArray("OnlineNpcGradeData")]
        [XmlArrayItem("Data")]
        public List<int> OnlineGradeList { get; set; }

        [XmlArray("BotNpcData")]
        [XmlArrayItem("Data", typeof(BotNpcData))]
        public List<BotNpcData> BotList { get; set; }

        [XmlArray("GroupingTable")]
        [XmlArrayItem("Data", typeof(NpcGroupData))]
        public List<NpcGroupData> GroupList { get; set; }
    }
}
