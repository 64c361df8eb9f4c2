/*
 * Defines the XML shape of the gear set table and the runtime lookups built on its rows.
 * GearSetContainer deserializes a season, the set rows and the set-option rows. Each GearSetData
 * row turns its Target_* strings into per-target tables of rarity to item id, built once on first
 * query through Validate and the dirty flag. It also collects option ids per rarity through Set.
 * GearSetItem combines a set row from GearSetTable with a representative gear and the gears held
 * per target, and turns the option ids for the representative's rarity into GearOption objects
 * from GearOptionTable.
 */
using Evdebex.GameItem;
using Evdebex.Xml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Evdebex.GearSet
{
    [XmlRoot("GearSetTable")]
    [XmlOption(UsingFlags.Server | UsingFlags.Client)]
    public class GearSetContainer
    {
        [XmlElement("Season")]
        public SeasonData Season { get; set; }
        [XmlArray("GearSets")]
        [XmlArrayItem("Data", typeof(GearSetData))]
        public List<GearSetData> Sets { get; set; }
        [XmlArray("GearSetOptions")]
        [XmlArrayItem("Data", typeof(GearSetOptionData))]
        public List<GearSetOptionData> Options { get; set; }
    }

    public class GearSetData
    {
        [XmlAttribute("ID")]
        public int ID;
        [XmlAttribute("Name")]
        public string NameId;
        [XmlAttribute("Desc")]
        public string DescId;
        [XmlAttribute("Parts")]
        public string PartsName;
        [XmlAttribute("Effect")]
        public string EffectName;
        [XmlAttribute("Season")]
        public string SeasonDescId;

        // 타겟 관련
        [XmlAttribute("Target_Jab")]
        public string Target_Jab;
        [XmlAttribute("Target_Hook")]
        public string Target_Hook;
        [XmlAttribute("Target_Uppercut")]
        public string Target_Uppercut;
        [XmlAttribute("Target_Desc_Jab")]
        public string TargetDescJab;
        [XmlAttribute("Target_Desc_Hook")]
        public string TargetDescHook;
        [XmlAttribute("Target_Desc_Uppercut")]
        public string TargetDescUppercut;
        // 전환 컷씬 연출 진행 여부
        [XmlAttribute("CutScene")]
        public string CutScene;
        // 시퀀스 정보
        [XmlAttribute("SequenceName")]
        public string SequenceName;
        /// <summary>
        /// Cached split of SequenceName. It is built on the first read of Sequences and then
        /// returned as is, so later changes to SequenceName are not reflected.
        /// </summary>
        private List<string> _sequences;
        
        /// <summary>
        /// 시퀀스는 ","를 구분자로 복수 지정이면 수행
        /// </summary>
        [XmlIgnore]
        public List<string> Sequences
        {
            get
            {
                if (_sequences == null)
                {
                    if (string.IsNullOrEmpty(SequenceName))
                    {
                        _sequences = new List<string>();
                    }
                    else
                    {
                        // Split keeps empty entries, so "A, B" becomes ["A", "B"] after trimming,
                        // while "A,,B" yields an empty string in the middle.
                        _sequences = new List<string>(SequenceName.Split(new char[] { ',' }));
                        for (int i = 0; i < _sequences.Count; ++i)
                        {
                            _sequences[i] = _sequences[i].Trim();
                        }
                    }
                }
                return _sequences;
            }
        }

        /// <summary>
        /// Starts true so the first target query runs Validate. Validate clears it and nothing here
        /// sets it again, so the Target_* strings are parsed once per instance.
        /// </summary>
        private bool dirty = true; 
        /// <summary>
        /// Validating accessor used by GetTargetItem and GetTargetMinItem; the other target methods
        /// check dirty themselves and read targetItems directly.
        /// </summary>
        private Dictionary<TargetCategory, SortedList<int, int>> TargetItems { get { if (dirty) Validate(); return targetItems; } }
        /// <summary>
        /// Maps rarity to the set of option ids for that rarity. Keys stay sorted ascending, which
        /// the BinarySearch fallback in GetOptions depends on.
        /// </summary>
        private SortedList<int, HashSet<int>> optionTable = new SortedList<int, HashSet<int>>(); // key: rarity

        /// <summary>
        /// Each target's SortedList holds one item per rarity, ordered ascending, so the first
        /// value is the lowest rarity item and the last value is the highest.
        /// </summary>
        private Dictionary<TargetCategory, SortedList<int, int>> targetItems = new Dictionary<TargetCategory, SortedList<int, int>>(); // key: target / value: rarity-itemId Sorted Pair
        /// <summary>
        /// Reverse map from item id to its category. If one id is listed under several targets, the
        /// category processed last (Uppercut after Hook after Jab) wins.
        /// </summary>
        private Dictionary<int, TargetCategory> categoryTable = new Dictionary<int, TargetCategory>();

        /// <summary>
        /// Rebuilds the per-target tables from the Target_* parameters. It needs GameItemTable to
        /// be loaded first, because IDs missing from that table are skipped.
        /// </summary>
        private void Validate()
        {
            targetItems.Clear();
            categoryTable.Clear();
            // Walks every enum value from Jab through Uppercut in order, reading the matching
            // Target_* string for each.
            for (var category = TargetCategory.Jab; category <= TargetCategory.Uppercut; ++category)
            {
                var param = GetTargetParam(category);
                int[] pairs;
                GameItemData.ParseParam(param, out pairs);

                // A null parse result leaves no entry for the category, so the target lookups
                // return 0 or null for it.
                if (pairs != null)
                {
                    SortedList<int, int> itemTable;
                    if (targetItems.TryGetValue(category, out itemTable) == false)
                    {
                        itemTable = new SortedList<int, int>();
                        targetItems[category] = itemTable;
                    }

                    foreach (var itemId in pairs)
                    {
                        // Ids that GameItemTable does not know as gear are dropped from both
                        // tables.
                        var gearData = GameItemTable.Instance.GetGear(itemId);
                        if (gearData != null)
                        {
                            // Keyed by the gear's rarity, so when two listed items share a rarity
                            // the later one in the parameter replaces the earlier.
                            itemTable[gearData.rarity] = itemId;
                            categoryTable[itemId] = category;
                        }
                    }
                }
            }
            dirty = false;
        }

        private string GetTargetParam(TargetCategory category)
        {
            switch (category)
            {
                case TargetCategory.Jab:
                    return Target_Jab;
                case TargetCategory.Hook:
                    return Target_Hook;
                case TargetCategory.Uppercut:
                    return Target_Uppercut;
            }
            // Categories outside the three targets have no parameter, which yields no pairs for
            // them.
            return null;
        }

        public string GetTargetDesc(TargetCategory category)
        {
            switch (category)
            {
                case TargetCategory.Jab:
                    return TargetDescJab;
                case TargetCategory.Hook:
                    return TargetDescHook;
                case TargetCategory.Uppercut:
                    return TargetDescUppercut;
            }
            return null;
        }

        /// <summary>
        /// Returns Invalid for an item that is not a target of this set.
        /// </summary>
        public TargetCategory GetTargetCategory(int itemId)
        {
            if (dirty)
            {
                Validate();
            }
            var target = TargetCategory.Invalid;
            categoryTable.TryGetValue(itemId, out target);
            return target;
        }

        /// <summary>
        /// Counts each distinct category among the equipped gears once, skipping null gears and
        /// non-targets, and divides by the enum size minus one. For example, with four enum values
        /// the divisor is 3, and gears covering Jab and Hook give 2 / 3, about 0.67.
        /// </summary>
        public float GetProgress(List<GearItem> equips)
        {
            HashSet<TargetCategory> targets = new HashSet<TargetCategory>();
            if (equips != null)
            {
                foreach (var gear in equips)
                {
                    if (gear != null)
                    {
                        var target = GetTargetCategory(gear.id);
                        if (target != TargetCategory.Invalid && targets.Contains(target) == false)
                        {
                            targets.Add(target);
                        }
                    }
                }
            }

            // Declared float so the division below is not integer division.
            float layoutCount = Enum.GetValues(typeof(TargetCategory)).Length - 1;
            return targets.Count / layoutCount;
        }

        /// <summary>
        /// Returns 0 when the category has no item.
        /// </summary>
        public int GetTargetItem(TargetCategory category)
        {
            SortedList<int, int> itemTable = null;
            TargetItems.TryGetValue(category, out itemTable);
            if (itemTable != null && itemTable.Count > 0)
            {
                return itemTable.Values[itemTable.Count - 1]; // 가장 높은 레어도의 item
            }
            return 0;
        }

        public int GetTargetMinItem(TargetCategory category)
        {
            SortedList<int, int> itemTable = null;
            TargetItems.TryGetValue(category, out itemTable);
            if (itemTable != null && itemTable.Count > 0)
            {
                // Index 0 of the ascending rarity list is the lowest rarity item of the category.
                return itemTable.Values[0];
            }
            return 0;
        }

        /// <summary>
        /// Returns the category's item ids in ascending rarity order, or null when the category
        /// produced no table.
        /// </summary>
        public int[] GetTargetItems(TargetCategory category)
        {
            if (dirty)
            {
                Validate();
            }

            SortedList<int, int> itemTable = null;
            targetItems.TryGetValue(category, out itemTable);
            if (itemTable != null)
            {
                return itemTable.Values.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Rows that are null or belong to another set are ignored. Option ids are grouped by
        /// rarity, and a repeated id for the same rarity is stored once.
        /// </summary>
        public void Set(GearSetOptionData optionData)
        {
            if (optionData == null || this.ID != optionData.SetId)
            {
                return;
            }
            HashSet<int> optionSet = null;
            if (optionTable.TryGetValue(optionData.Rarity, out optionSet) == false)
            {
                optionSet = new HashSet<int>();
                optionTable[optionData.Rarity] = optionSet;
            }
            if (optionSet.Contains(optionData.OptionId) == false)
            {
                optionSet.Add(optionData.OptionId);
            }
        }

        /// <summary>
        /// Uses the exact rarity when present; otherwise it falls back to the nearest lower rarity,
        /// or to the lowest one if none is lower. Returns null only when no options were set.
        /// </summary>
        public int[] GetOptions(int rarity)
        {
            HashSet<int> optionSet = null;
            if (optionTable.TryGetValue(rarity, out optionSet) == false)
            {
                // 적용 가능 Set-Option에 일치하는 레어도가 없는 경우는 가장 적합한 레어도로 대체
                var rarities = optionTable.Keys.ToList();
                if (rarities.Count > 0)
                {
                    var index = rarities.BinarySearch(rarity);
                    if (index < 0)
                    {
                        // BinarySearch returns the complement of the insertion point on a miss.
                        // With keys [1, 3, 5] and rarity 4, ~index is 2, so index becomes 1 and
                        // key 3 is used. With rarity 9 it becomes 2 and key 5 is used.
                        index = ~index - 1;
                    }
                    // Clamps the below-all case: for rarity 0, ~index - 1 is -1, which becomes 0
                    // and selects the lowest key.
                    index = Math.Max(0, Math.Min(index, rarities.Count - 1));

                    int key = optionTable.Keys[index];
                    optionTable.TryGetValue(key, out optionSet);
                }
            }
            if (optionSet == null)
            {
                return null;
            }
            // HashSet enumeration order is not defined, so callers get the option ids in no
            // particular order.
            var options = optionSet.ToArray();
            return options;
        }

        /// <summary>
        /// Collects the item ids of every category together, or null when none passed validation.
        /// </summary>
        public int[] GetTargetItems()
        {
            if (dirty)
            {
                Validate();
            }

            if (categoryTable == null || categoryTable.Count == 0)
            {
                return null;
            }
            return categoryTable.Keys.ToArray();
        }
    }
    /// <summary>
    /// One assembled gear set: the set's static row, the level and rarity of a representative gear,
    /// the gears held per target, and the set options that apply at that rarity.
    /// </summary>
    public class GearSetItem
    {
        public int SetId { get; private set; }
        public int Rarity { get; private set; }
        public int Level { get; private set; }
        public int MaxLevel { get; private set; }
        public GearSetData SetData { get; private set; }
        public List<GearOption> Options { get; private set; }
        /// <summary>
        /// Builds a new list from the per-target dictionary on each read, so Contains copies the
        /// gears again for each check.
        /// </summary>
        public List<GearItem> Gears { get { return targetGears == null ? null : targetGears.Values.ToList(); } }
        private Dictionary<TargetCategory, GearItem> targetGears;


        /// <summary>
        /// Level, MaxLevel and Rarity all come from the representative gear. The gears dictionary
        /// is kept by reference. Option ids missing from GearOptionTable are skipped.
        /// </summary>
        public GearSetItem(int setId, GearItem represent, Dictionary<TargetCategory, GearItem> gears)
        {
            this.SetId = setId;
            this.SetData = GearSetTable.Instance.Get(setId);
            this.Level = represent.level;
            this.MaxLevel = represent.MaxLevel;
            this.Rarity = represent.Rarity; //대표 장비의 Rarity
            this.targetGears = gears;
            this.Options = new List<GearOption>();
            var optionIds = SetData.GetOptions(Rarity);
            if (optionIds != null)
            {
                foreach (var optionId in optionIds)
                {
                    var option = GearOptionTable.Instance.Get(optionId);
                    if (option != null)
                    {
                        Options.Add(option);
                    }
                }
            }
        }

        public bool Contains(GearItem gear)
        {
            if (gear == null || Gears == null || Gears.Count == 0)
            {
                return false;
            }
            foreach (var item in this.Gears)
            {
                // A gear matches only when both its serial number and its item id are equal.
                if (item.sn == gear.sn && item.id == gear.id)
                {
                    return true;
                }
            }
            return false;
        }

        public GearItem GetTargetItem(TargetCategory target)
        {
            GearItem item = null;
            if (targetGears != null)
            {
                targetGears.TryGetValue(target, out item);
            }
            return item;
        }

        public override string ToString()
        {
            return string.Format("[GearSet] SetID = {0} / Rarity = {1} / Level = {2}", SetId, Rarity, Level);
        }
    }
    /// <summary>
    /// One set-option row from the XML, linking an option id to a set at a given rarity.
    /// GearSetData.Set receives these rows and keeps those whose SetId matches its ID.
    /// </summary>
    public class GearSetOptionData
    {
        [XmlAttribute("Set")]
        public int SetId;
        [XmlAttribute("Rarity")]
        public int Rarity;
        [XmlAttribute("Option")]
        public int OptionId;
    }
}
