/*
 * Reads coach rows, each holding only a CoachID, from the CoachList element of CoachTable XML and
 * stores each row under that ID. GetCoach builds a fresh Coach object from a row on every call.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.Coach
{
    public class CoachItemData
    {
        [XmlAttribute("CoachID")]
        public int CoachID { get; set; }

        public CoachItemData()
        {
        }

        /// <summary>
        /// Copies CoachID, the only field, so the copy shares no object with its source.
        /// </summary>
        public CoachItemData(CoachItemData copy)
        {
            CoachID = copy.CoachID;
        }
    }

    [XmlRoot("CoachTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class CoachContainer
    {
        [XmlArray("CoachList")]
        [XmlArrayItem("Data", typeof(CoachItemData))]
        public List<CoachItemData> items { get; set; }
    }

    public class CoachTable : BaseTable<int, CoachItemData, CoachContainer, CoachTable>
    {
        protected override bool Build(ref string message, CoachContainer container, bool checkValidity)
        {
            // Rows are keyed by CoachID, and the stored value is the row object itself.
            if (!AddItems(ref message, container.items, data => data.CoachID, data => data))
            {
                return false;
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        /// <summary>
        /// A new Coach copied from the row, or null for an unknown ID.
        /// </summary>
        public Coach GetCoach(int coachId)
        {
            CoachItemData data = Get(coachId);
            return data == null ? null : new Coach(data);
        }

        public override void Release()
        {
            // After Release, GetCoach returns null for every ID until the table is built again.
            items.Clear();
        }
    }
}
