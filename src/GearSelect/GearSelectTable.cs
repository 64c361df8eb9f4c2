/*
 * Loads selectable gear entries keyed by ID, and separately groups membership rows by GroupID so
 * that a group can be expanded into its item IDs. Build rejects a repeated entry ID but accepts
 * any membership rows, repeats included. GetGearSelectData and GetItemsByGroupID return null when
 * nothing matches.
 */
using Evdebex.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Evdebex.GearSelect
{
    [XmlRoot("GearSelectTable")]
    [XmlOption(UsingFlags.Server | UsingFlags.Client)]
    public class GearSelectContainer
    {
        [XmlArray("GearSelect")]
        [XmlArrayItem("Data", typeof(GearSelectData))]
        public List<GearSelectData> gearselect { get; set; }

        [XmlArray("GearSelectList")]
        [XmlArrayItem("Data", typeof(GearSelectListData))]
        public List<GearSelectListData> gearselectlist { get; set; }
	}

	public class GearSelectData
    {
        [XmlAttribute("ID")]
        public int ID;

        [XmlAttribute("GroupID")]
        public int GroupID;

        [XmlAttribute("Image")]
        public string Image;

        [XmlAttribute("Name")]
        public string Name;

        [XmlAttribute("Desc")]
        public string Desc;

        [XmlAttribute("Grade")]
        public string Grade;
    }

    public class GearSelectListData
    {
        [XmlAttribute("GroupID")]
        public int GroupID;

        [XmlAttribute("ItemID")]
        public int ItemID;
    }

    public class GearSelectTable : BaseTable<int, GearSelectData, GearSelectContainer, GearSelectTable>
    {
        public Dictionary<int, List<GearSelectListData>> GearSelectListDataGroup { get; private set; }

        /// <summary>
        /// The group map is replaced on every build, so old groups disappear. The items dictionary,
        /// however, is emptied only by Release.
        /// </summary>
        protected override bool Build(ref string message, GearSelectContainer container, bool checkValidity)
        {
            GearSelectListDataGroup = new Dictionary<int, List<GearSelectListData>>();

            foreach (GearSelectData gearSelectData in container.gearselect)
            {
                // A repeated ID stops the build before any grouping happens. Entries added before
                // it remain in items.
                if (items.ContainsKey(gearSelectData.ID))
                {
                    message += string.Format("Build Failed : {0}\n", XmlFileName);
                    message += string.Format("  [Cause: ID : {0} is Conflicts!]\n", gearSelectData.ID );
                    return false;
                } 
                else
                    items.Add(gearSelectData.ID, gearSelectData);
            }

            // Rows keep their file order within a group. For example, rows (7, 100) and (7, 200)
            // give group 7 the list [100, 200].
            for (int i = 0; i < container.gearselectlist.Count; i++)
            {
                GearSelectListData item = container.gearselectlist[i];
                if (!GearSelectListDataGroup.ContainsKey(item.GroupID))
                    GearSelectListDataGroup.Add(item.GroupID, new List<GearSelectListData>());
                GearSelectListDataGroup[item.GroupID].Add(item);
            }

            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            items.Clear();
            if(GearSelectListDataGroup != null)
                GearSelectListDataGroup.Clear();
        }

        public GearSelectData GetGearSelectData(int ID)
        {
            GearSelectData gearSelectData = null;
            // TryGetValue leaves the variable null when the ID is unknown, so callers receive
            // null.
            Items.TryGetValue(ID, out gearSelectData);

            return gearSelectData;
        }

        public List<int> GetItemsByGroupID(int Group_ID)
        {
            // Group 0 is treated as no group. Both it and an unknown group return null, and a
            // found group returns a new list of its item IDs.
            if ( Group_ID != 0 )
            {
                List<GearSelectListData> gearSelectListData = null;
                GearSelectListDataGroup.TryGetValue(Group_ID, out gearSelectListData);
                if (gearSelectListData != null)
                        return (from p in gearSelectListData select p.ItemID).ToList();
            }
            return null;
        }
    }
}
