/*
 * Loads gear set definitions keyed by set ID, a reverse map from each target item ID to its set,
 * per-set options and the current season. GetGearSet uses the reverse map to group the given gear
 * by set and category. It builds a GearSetItem for the first set found with three categories
 * filled, together with that set's weakest piece. Find and IsSetTarget go from item ID to set, and
 * the other lookups go by set ID.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Evdebex.Database;
using Evdebex.GameItem;
using Evdebex.Xml;


namespace Evdebex.GearSet
{
	public class GearSetTable : BaseTable<int, GearSetData, GearSetContainer, GearSetTable>
	{
		/// <summary>
		/// Maps an item ID to the set that targets it. An item listed by more than one set maps to
		/// the last set built.
		/// </summary>
		private Dictionary<int, GearSetData> gearTable = new Dictionary<int, GearSetData>();

		public SeasonData CurrentSeason { get; private set; }

		protected override bool Build(ref string message, GearSetContainer container, bool checkValidity)
		{
			// Duplicates are checked only when asked for. Otherwise the indexer below lets a
			// repeated set ID silently replace the earlier one.
			if (checkValidity)
			{
                string errorMessage = null;
                if (!CheckValid(container, out errorMessage))
                {
					message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += errorMessage;
                    return false;
                }
			}
			foreach (var item in container.Sets)
			{
				items[item.ID] = item;

				var target = item.GetTargetItems();
				if (target != null)
				{
					foreach (var gear in target)
					{
						gearTable[gear] = item;
					}
				}
			}

            // Options that name an unknown set ID are skipped without a message.
            foreach (var item in container.Options)
            {
                var set = Get(item.SetId);
                if (set != null)
					set.Set(item);
            }

			CurrentSeason = container.Season;
			message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
			return true;
		}

		/// <summary>
		/// Collects every conflicting ID before returning, rather than stopping at the first.
		/// Appending to the initially null string works because C# concatenates null as empty.
		/// </summary>
		protected bool CheckValid(GearSetContainer container, out string errorMessage)
        {
            bool valid = true;
            errorMessage = null;
			var idChecker = new HashSet<int>();

            foreach (var data in container.Sets)
            {
				if (idChecker.Contains(data.ID))
				{
					errorMessage += string.Format(" * Conflict: ID = {0}\n", data.ID);
					valid = false;
				}
				else
				{
					idChecker.Add(data.ID);
				}
			}
            return valid;
        }

		public override void Release()
		{
			items.Clear();
			gearTable.Clear();
			CurrentSeason = null;
		}

        public GearSetItem GetGearSet(List<GearItem> gears)
		{
			if (gears == null || gears.Count == 0) return null;

			var normals = new Dictionary<int, GearItem>();
			var categories = new Dictionary<int, Dictionary<TargetCategory, GearItem>>();

			foreach (var gear in gears)
			{
                if (gear == null) continue;

                int id = gear.id;
				var setData = Find(id);
				if (setData == null) continue;

				var category = setData.GetTargetCategory(id);
				// A category value of 0 is not counted toward any set.
				if (category == 0) continue;

				Dictionary<TargetCategory, GearItem> dict = null;
				if (!categories.TryGetValue(setData.ID, out dict))
				{
					dict = new Dictionary<TargetCategory, GearItem>();
					categories[setData.ID] = dict;
				}
				// A later gear in the same category replaces the earlier one for that set.
				dict[category] = gear;

				GearItem normal = null;
				normals.TryGetValue(setData.ID, out normal);
				// Tracks the set's weakest piece: the lowest rarity wins, and ties go to the lower
				// level. For example, two rarity-3 pieces at levels 10 and 8 leave the level-8
				// piece.
				if (normal == null || gear.Rarity < normal.Rarity || gear.Rarity == normal.Rarity && gear.level < normal.level)
				{
					normals[setData.ID] = gear;
				}
			}

			GearSetItem result = null;

            // Dictionary enumeration order is not defined, so if two sets are complete, this code
            // does not fix which one is returned.
            foreach (var pair in categories)
			{
				int setID = pair.Key;
				var categoryDict = pair.Value;

				if (categoryDict != null && categoryDict.Count == 3)
				{
					GearItem normal = null;
					normals.TryGetValue(setID, out normal);

					result = new GearSetItem(setID, normal, categoryDict);
					break;
				}
			}

			return result;
		}

		public bool IsSetTarget(int itemId)
		{
			return Find(itemId) != null;
		}

		public GearSetData Find(int itemId)
		{
            GearSetData result = null;
            gearTable.TryGetValue(itemId, out result);
            return result;
		}

        public GearSetData GetSeasonSet()
        {
            return CurrentSeason != null ? Get(CurrentSeason.SetID) : null;
        }

        /// <summary>
        /// Returns a new list sorted by ascending set ID, leaving the table itself untouched.
        /// </summary>
        public List<GearSetData> GetSortedGearSetDatas()
        {
            List<GearSetData> sortedList = new List<GearSetData>(Items.Values);
            sortedList.Sort( (GearSetData data1, GearSetData data2) => { return data1.ID.CompareTo(data2.ID); } );
            return sortedList;
        }
    }

	/// <summary>
	/// SetID names the set that GetSeasonSet returns.
	/// </summary>
	public class SeasonData
	{
		[XmlAttribute("SetID")]
		public int SetID;
	}
}
