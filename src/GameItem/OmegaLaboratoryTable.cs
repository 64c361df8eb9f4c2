/*
 * Loads omega set rows keyed by OmegaSetID and builds a second map from set ID and rarity to a
 * gear option ID, with entries for Superior, Unique, Epic and Legendary. The lookup methods turn a
 * set ID and rarity, given directly or taken from a stored OmegaSet, into that option ID, and
 * return 0 when there is none. GetOmegaSetOption then resolves the ID through GearOptionTable. The
 * other helpers read gear through GameItemTable and GearSetTable. One finds the weakest rarity in
 * a complete three-category set, one picks the best purchased gear for a single category, and one
 * fetches a set's minimum item.
 */
using Evdebex.Database;
using Evdebex.Xml;
using MaldivesUnity.LitJson;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Evdebex.GameItem
{
    [XmlRoot("OmegaLaboratoryTable")]
    [XmlOption(UsingFlags.Server | UsingFlags.Client)]
    public class OmegaLaboratoryContainer
    {
        [XmlArray("OmegaLaboratoryList")]
        [XmlArrayItem("Data", typeof(OmegaLaboratoryData))]
        public List<OmegaLaboratoryData> items { get; set; }
    }

    public class OmegaLaboratoryData
    {
        [XmlAttribute("ID")]
        public int ID { get; set; }

        [XmlAttribute("OmegaSetID")]
        public int OmegaSetID { get; set; }

        [XmlAttribute("OmegaSetTitle")]
        public string OmegaSetTitle { get; set; }
        
        [XmlAttribute("OmegaSetImage")]
        public string OmegaSetImage { get; set; }

        [XmlAttribute("OptionID_Superior")]
        public int OptionID_Superior { get; set; }

        [XmlAttribute("OptionID_Unique")]
        public int OptionID_Unique { get; set; }

        [XmlAttribute("OptionID_Epic")]
        public int OptionID_Epic { get; set; }

        [XmlAttribute("OptionID_Legendary")]
        public int OptionID_Legendary { get; set; }
    }

    public class OmegaLaboratoryTable : BaseTable<int, OmegaLaboratoryData, OmegaLaboratoryContainer, OmegaLaboratoryTable>
    {
        // omega set_id, rarity, optionID
        private Dictionary<int, Dictionary<Rarity, int>> options = new Dictionary<int, Dictionary<Rarity, int>>();

        /// <summary>
        /// Any exception in the loop, such as a null row or a repeated set ID, fails the build with
        /// only a generic message. Rows processed before the failure stay in both maps.
        /// </summary>
        protected override bool Build(ref string message, OmegaLaboratoryContainer container, bool checkValidity)
        {
            try
            {
                for (int i = 0; i < container.items.Count; i++)
                {
                    OmegaLaboratoryData data = container.items[i];

                    Items.Add(data.OmegaSetID, data);

                    Dictionary<Rarity, int> list;
                    if( !options.TryGetValue(data.OmegaSetID, out list) )
                    {
                        list = new Dictionary<Rarity, int>();
                        options.Add(data.OmegaSetID, list);
                    }

                    // A set ID that reaches this point twice makes Add throw, and the catch turns
                    // that into a build failure.
                    list.Add(Rarity.Superior, data.OptionID_Superior);
                    list.Add(Rarity.Unique, data.OptionID_Unique);
                    list.Add(Rarity.Epic, data.OptionID_Epic);
                    list.Add(Rarity.Legendary, data.OptionID_Legendary);
                }
            }
            catch
            {
                message += string.Format("Build Failed : {0}\n", XmlFileName);
                return false;
            }

            return true;
        }

        public override void Release()
        {
            if (items != null) items.Clear();
            if (options != null) options.Clear();
        }
        
        /// <summary>
        /// For example, set 5 with Rarity.Epic returns the OptionID_Epic of row 5. An unknown set,
        /// or a rarity outside the four loaded ones, returns 0.
        /// </summary>
        public int GetOmegaSetEffect(int set_id, Rarity rarity)
        {
            Dictionary<Rarity, int> list;
            if (options.TryGetValue(set_id, out list))
            {
                int optionID = 0;
                if (list.TryGetValue(rarity, out optionID))
                {
                    return optionID;
                }
            }
            return 0;
        }

        public int GetOmegaSetOptionID(OmegaSet omegaSet)
        {
            if( omegaSet == null ) return 0;

            int set_id = omegaSet.set_id;
            // The stored byte is cast straight to Rarity, so it must hold the enum's numeric
            // value.
            Rarity rarity = (Rarity)omegaSet.rarity;

            Dictionary<Rarity, int> list;
            if (options.TryGetValue(set_id, out list))
            {
                int optionID = 0;
                if (list.TryGetValue(rarity, out optionID))
                {
                    return optionID;
                }
            }
            return 0;
        }

        public GearOption GetOmegaSetOption(OmegaSet omegaSet)
        {
            // An option ID of 0 means no option, so null is returned without querying
            // GearOptionTable.
            int optionID = GetOmegaSetOptionID(omegaSet);
            if (optionID == 0)
                return null;

            return GearOptionTable.instance.Get(optionID);
        }

        /// <summary>
        /// Each entry's ExperienceSubType is used as an item ID. Only gear belonging to set_id with
        /// a valid category is counted, and the highest-rarity piece is kept per category. The
        /// result is the lowest rarity among those kept pieces. For example, best pieces of rarity
        /// 3, 5 and 4 give 3.
        /// </summary>
        public int GetInventoryGearSetRarity(IList<Evdebex.Experience.ExperienceData> exp_list, int set_id)
        {
            Dictionary<GearSet.TargetCategory, GameItem.GearItemData> gears = new Dictionary<GearSet.TargetCategory, GameItem.GearItemData>();

            foreach (Evdebex.Experience.ExperienceData exp in exp_list)
            {
                if (exp == null) continue;
                int itemid = exp.ExperienceSubType;
                GearItemData gi = GameItemTable.Instance.GetItemData(itemid) as GearItemData;
                if (gi == null) continue;

                // gearsetdata에 존재하지 않은 기어라면?
                GearSet.GearSetData data = GearSet.GearSetTable.instance.Find(itemid);
                if (data == null || data.ID != set_id) continue;

                GearSet.TargetCategory targetCategory = data.GetTargetCategory(itemid);
                if (targetCategory == GearSet.TargetCategory.Invalid) continue;

                GameItem.GearItemData old;
                if (gears.TryGetValue(targetCategory, out old))
                {
                    // Keeping the strongest piece per category means duplicates in a slot cannot
                    // lower the result.
                    if (old.rarity < gi.rarity)
                        gears[targetCategory] = gi;
                }
                else
                {
                    gears.Add(targetCategory, gi);
                }
            }

            // The set counts only when three distinct categories are filled. Otherwise the result
            // is 0.
            if (gears.Count != 3)
                return 0;
            // 가장 낮은 기어의 rariry를
            int minRarity = int.MaxValue;
            foreach (KeyValuePair<GearSet.TargetCategory, GameItem.GearItemData> kv in gears)
            {
                if (minRarity > kv.Value.rarity)
                    minRarity = kv.Value.rarity;
            }

            return minRarity;
        }

        /// <summary>
        /// Returns the highest-rarity purchased gear of the given set and category, or null if none
        /// qualifies. Among equal rarities, the first one the HashSet enumerates is kept, because
        /// the comparison is strict.
        /// </summary>
        public GearItemData GetTargetGear(HashSet<int> purchaseItemList, int set_id, GearSet.TargetCategory targetCategory)
        {
            GameItem.GearItemData result = null;
            int minRarity = int.MaxValue;

            foreach (int id in purchaseItemList)
            {
                GearItemData gi = GameItemTable.Instance.GetItemData(id) as GearItemData;
                if (gi == null) continue;

                // gearsetdata에 존재하지 않은 기어라면?
                GearSet.GearSetData data = GearSet.GearSetTable.instance.Find(id);
                if (data == null || data.ID != set_id) continue;

                GearSet.TargetCategory category = data.GetTargetCategory(id);
                // Passing TargetCategory.Invalid matches gears the set does not categorize.
                if (category != targetCategory) continue;

                if (result != null)
                {
                    if (result.rarity < gi.rarity)
                    {
                        result = gi;

                        if (minRarity > gi.rarity) minRarity = gi.rarity;
                    }
                }
                else
                {
                    result = gi;

                    if (minRarity > gi.rarity) minRarity = gi.rarity;
                }
            }
            return result;
        }

        /// <summary>
        /// Goes by set ID rather than item ID. A missing set, or a minimum item ID of 0, gives
        /// null.
        /// </summary>
        public GearItemData GetMinGear(int setId, GearSet.TargetCategory category)
        {
            var data = GearSet.GearSetTable.instance.Get(setId);
            if (data == null) return null;

            int item_id = data.GetTargetMinItem(category);
            if (item_id == 0) return null;

            return GameItemTable.Instance.GetGear(item_id);
        }
    }
}
