/*
 * Loads the SystemMessageTable XML into a lookup keyed by message type, and answers whether an
 * item or value qualifies for a message. Each row's Value, Value2 and Value3 attributes are
 * comma-separated strings, parsed into three integer lists. The lists are read in parallel: the
 * position of an item's rarity in Values picks the minimum option rarity from Values2 and the
 * required option count from Values3. The CheckSystemMsg overloads, GetLowRarity and
 * GetOptionCount all read these lists after Build has filled the items dictionary.
 */
namespace Evdebex.SystemMessage
{
    using Evdebex.GameItem;
    using Evdebex.Xml;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml.Serialization;

    [XmlOption(UsingFlags.Client | UsingFlags.Server), XmlRoot("SystemMessageTable")]
    public class SystemMessageContainer
    {
        [XmlArray("SystemMessage"), XmlArrayItem("Data")]
        public List<SystemMessageData> items { get; set; }
    }

    /// <summary>
    /// One message rule. The _Values properties exist only for XML binding, and the parsed lists
    /// live in the XmlIgnore properties.
    /// </summary>
    public class SystemMessageData
    {
        [XmlIgnore]
        public List<int> Values { get; set; }

        [XmlAttribute("StringID")]
        public string StringID { get; set; }

        /// <summary>
        /// Setter-only parsing of the Value2 attribute; the getter returns "" so serializing never
        /// writes the parsed list back.
        /// </summary>
        [XmlAttribute("Value2")]
        public string _Values2
        {
            get
            {
                return "";
            }
            set
            {
                try
                {
                    // The list is rebuilt on every assignment, so a second assignment replaces the
                    // earlier values rather than adding to them.
                    this.Values2 = new List<int>();
                    foreach (string str in value.Split(new char[] { ',' }))
                    {
                        int item = int.Parse(str);
                        // Only positive numbers are kept. For example, "3,0,-1,5" gives [3, 5], so
                        // a parsed list never holds 0 or negatives.
                        if (item > 0)
                        {
                            this.Values2.Add(item);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any parse failure, such as a non-numeric entry or an empty piece from
                    // "3,,5", is rethrown with the original exception as its inner cause.
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("[SystemMessageData] Parsing Error: value");
                    throw new Exception(builder.ToString(), exception);
                }
            }
        }

        [XmlIgnore]
        public List<int> Values2 { get; set; }

        [XmlAttribute("Type")]
        public eSystemMessageType Type { get; set; }

        [XmlIgnore]
        public List<int> Values3 { get; set; }

        [XmlAttribute("Value3")]
        public string _Values3
        {
            get
            {
                return "";
            }
            set
            {
                try
                {
                    this.Values3 = new List<int>();
                    foreach (string str in value.Split(new char[] { ',' }))
                    {
                        int item = int.Parse(str);
                        if (item > 0)
                        {
                            this.Values3.Add(item);
                        }
                    }
                }
                catch (Exception exception)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("[SystemMessageData] Parsing Error: value");
                    throw new Exception(builder.ToString(), exception);
                }
            }
        }

        /// <summary>
        /// Parses the Value attribute into Values in the same way; CheckSystemMsg and the option
        /// methods search this list for an item's rarity.
        /// </summary>
        [XmlAttribute("Value")]
        public string _Values
        {
            get
            {
                return "";
            }
            set
            {
                try
                {
                    this.Values = new List<int>();
                    foreach (string str in value.Split(new char[] { ',' }))
                    {
                        int item = int.Parse(str);
                        if (item > 0)
                        {
                            this.Values.Add(item);
                        }
                    }
                }
                catch (Exception exception)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("[SystemMessageData] Parsing Error: value");
                    throw new Exception(builder.ToString(), exception);
                }
            }
        }
    }

    /// <summary>
    /// Keyed by eSystemMessageType, so there is at most one rule per type.
    /// </summary>
    public class SystemMessageTable : BaseTable<eSystemMessageType, SystemMessageData, SystemMessageContainer, SystemMessageTable>
    {
        public bool CheckSystemMsg(eSystemMessageType type, int value)
        {
            // Find returns 0 when nothing matches, and parsing never stores 0, so 0 safely means
            // "absent". For example, with Values [3, 4], value 4 gives true and value 2 gives
            // false.
            if (!Items.ContainsKey(type) || (Items[type].Values.Find((find) =>
            {
                return (find == value);
            }) == 0))
            {
                return false;
            }
            return true;
        }

        public bool CheckSystemMsg(eSystemMessageType type, GearItemData item)
        {
            if (item == null)
            {
                return false;
            }
            // Omega premium gear qualifies before any table lookup, even when the type has no row.
            if (PremiumGearType.Omega == item.premiumGear)
            {
                return true;
            }
            // These specific item ids are rejected outright before the rarity check.
            if((item.itemID == 24059 || item.itemID == 25059 || item.itemID == 26059 ||
                item.itemID == 44025 || item.itemID == 45025 || item.itemID == 46025))
            {
                return false;
            }
            if (!Items.ContainsKey(type) || (Items[type].Values.Find((find) =>
            {
                return (find == item.rarity);
            }) == 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when the item's rarity is listed and enough SUB options reach the matching Value2
        /// rarity. For example, with Values [4, 5], Values2 [3, 4] and Values3 [2, 3], a rarity-5
        /// item uses index 1; SUB options of rarity 4, 4 and 2 give a count of 2, which is below 3,
        /// so the result is false.
        /// </summary>
        public bool CheckSystemMsg(eSystemMessageType type, GearItem item)
        {
            if (item == null)
            {
                return false;
            }
            // Any exception, such as Values2 or Values3 being shorter than Values, turns into
            // false instead of propagating.
            try
            {
                if (!Items.ContainsKey(type))
                {
                    return false;
                }
                int index = Items[type].Values.FindIndex((x) =>
                {
                    return (x == item.Rarity);
                });
                if (index < 0)
                {
                    return false;
                }
                List<Evdebex.GameItem.GearOption> options = item.Options;
                int subOptionCount = 0;
                for (int i = 0; i < options.Count; i++)
                {
                    // Null options are skipped, and only SUB-group options count.
                    if (options[i] != null && options[i].Rarity >= Items[type].Values2[index] && options[i].GroupType == GearOptionGroupType.SUB)
                    {
                        subOptionCount++;
                    }
                }
                if (subOptionCount < Items[type].Values3[index])
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one entry per row keyed by Type and appends a success line with the total count.
        /// </summary>
        protected override bool Build(ref string message, SystemMessageContainer container, bool checkValidity)
        {
            foreach (SystemMessageData data in container.items)
            {
                // A duplicate Type stops the build and returns false with no message; rows added
                // before it stay in items.
                if (items.ContainsKey(data.Type))
                {
                    return false;
                }
                try
                {
                    // A failed Add appends the file name and the cause to message before returning
                    // false.
                    items.Add(data.Type, data);
                }
                catch (Exception exception)
                {
                    message = message + string.Format("Build Failed : {0}\n", base.XmlFileName);
                    message = message + string.Format("  [Cause: {0}]\n", exception);
                    return false;
                }
            }
            message = message + string.Format("Build Success : {0}, {1} items\n", base.XmlFileName, items.Count);
            return true;
        }

        /// <summary>
        /// Lowest qualifying SUB option rarity, or Legendary when none qualifies. Nothing is caught
        /// here, so a null option or a short Values2 throws to the caller.
        /// </summary>
        public int GetLowRarity(eSystemMessageType type, GearItem item)
        {
            int lowRarity = (int)Rarity.Legendary;
            if (item == null)
            {
                return lowRarity;
            }
            if (Items.ContainsKey(type))
            {
                // Same index lookup as CheckSystemMsg; the index is then used into Values2.
                int index = Items[type].Values.FindIndex((x) =>
                {
                    return (x == item.Rarity);
                });
                if (index >= 0)
                {
                    List<Evdebex.GameItem.GearOption> options = item.Options;
                    for (int i = 0; i < options.Count; i++)
                    {
                        if (options[i].Rarity >= Items[type].Values2[index] && options[i].GroupType == GearOptionGroupType.SUB && lowRarity > options[i].Rarity)
                        {
                            lowRarity = options[i].Rarity;
                        }
                    }
                }
            }
            return lowRarity;
        }

        public SystemMessageData GetMessageData(eSystemMessageType type, int value)
        {
            return null;
        }

        /// <summary>
        /// Counts the qualifying SUB options with the same rule as CheckSystemMsg, but applies no
        /// Values3 threshold. Returns 0 for a null item, an unknown type or an unlisted rarity.
        /// </summary>
        public int GetOptionCount(eSystemMessageType type, GearItem item)
        {
            int count = 0;
            if (item == null)
            {
                return count;
            }
            // Exceptions are swallowed and the count reached so far is returned. A null option or
            // a short Values2 throws inside the loop, and the partial count stands.
            try
            {
                if (!Items.ContainsKey(type))
                {
                    return count;
                }
                int index = Items[type].Values.FindIndex((x) =>
                {
                    return (x == item.Rarity);
                });
                if (index < 0)
                {
                    return count;
                }
                List<Evdebex.GameItem.GearOption> options = item.Options;
                for (int i = 0; i < options.Count; i++)
                {
                    if (options[i].Rarity >= Items[type].Values2[index] && options[i].GroupType == GearOptionGroupType.SUB)
                    {
                        count++;
                    }
                }
            }
            catch (Exception)
            {
            }
            return count;
        }

        /// <summary>
        /// Clears only the dictionary; Build must run again before any lookup finds a rule.
        /// </summary>
        public override void Release()
        {
            items.Clear();
        }
    }
}
