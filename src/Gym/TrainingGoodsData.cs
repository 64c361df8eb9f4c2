/*
 * Describes one training-goods row read from XML attributes, using GoodsKind and Level as its ID
 * in error messages. Four attributes arrive as comma-separated text, and their setters fill
 * ignored lists of stat types, capacities, short names and full names, which are read side by side
 * by index. Each of those string getters returns an empty string, so serializing writes empty
 * attributes instead of the parsed lists. Parse errors are rethrown with GoodsKind, Level and the
 * raw text, with the original exception kept as the inner exception. Discount start and end times
 * stay as raw strings until their DateTime properties parse them.
 */
using Evdebex.Common;
using Evdebex.Database;
using Evdebex.Stat;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Evdebex.Gym
{
    public class TrainingGoodsData
    {
        [XmlAttribute("GoodsKind")]
        public int GoodsKind { get; set; }

        [XmlAttribute("Level")]
        public int Level { get; set; }

        [XmlAttribute("BasicProvision")]
        public bool BasicProvision { get; set; }
        [XmlAttribute("GoodsStats")]
        public string _GoodsStats
        {
            get
            {
                return "";  // Do not write this item on xml
            }
            set
            {
                try
                {
                    // A new list is built on each assignment and replaces any earlier parse.
                    GoodsStats = new List<StatType>();

                    var vStat = value.Split(',');
                    for (int i = 0; i < vStat.Length; i++)
                    {
                        // Enum.Parse is case-sensitive here and throws on an empty piece or a name
                        // not in StatType, which the catch below wraps; an empty attribute
                        // therefore fails rather than giving an empty list.
                        StatType stat = (StatType)Enum.Parse(typeof(StatType), vStat[i]);
                        GoodsStats.Add(stat);
                    }
                }
                catch (Exception e)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("[TrainingGoodsData] Parsing Error: GoodsStats");
                    // GoodsKind and Level are printed as set so far, and each is 0 if its
                    // attribute has not been read yet.
                    builder.AppendFormat(" * ID: {0}, {1}\n", GoodsKind, Level);
                    builder.AppendFormat(" * Value: {0}\n", value);

                    throw new Exception(builder.ToString(), e);
                }
            }
        }

        /// <summary>
        /// 스탯 능력치
        /// </summary>
        [XmlAttribute("GoodsStatsCapacity")]
        public string _GoodsStatsCapacity
        {
            get
            {
                return "";  // Do not write this item on xml
            }
            set
            {
                try
                {
                    GoodsStatsCapacity = new List<int>();

                    var vStat = value.Split(',');
                    for (int i = 0; i < vStat.Length; i++)
                    {                        
                        // int.Parse throws on empty or non-numeric pieces, so a trailing comma
                        // makes the whole attribute fail.
                        int capacity = int.Parse(vStat[i]);
                        // Every entry is kept, zero included, so indexes line up with GoodsStats;
                        // "5,0,3" gives [5,0,3].
                        GoodsStatsCapacity.Add(capacity);

                    }
                }
                catch (Exception e)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("[GoodsStatsCapacity] Parsing Error: GoodsStatsCapacity");
                    builder.AppendFormat(" * ID: {0}, {1}\n", GoodsKind, Level);
                    builder.AppendFormat(" * Value: {0}\n", value);

                    throw new Exception(builder.ToString(), e);
                }

            }
        }

        [XmlAttribute("GoodsStatsShortName")]
        public string _GoodsStatsShortName
        {
            get
            {
                return "";  // Do not write this item on xml
            }
            set
            {
                try
                {
                    GoodsStatsShortName = new List<string>();

                    var vStat = value.Split(',');
                    for (int i = 0; i < vStat.Length; i++)
                    {
                        
                        // Pieces are trimmed and kept even when empty, so "Pow, Hook" gives
                        // ["Pow", "Hook"] and an empty attribute gives one empty string.
                        GoodsStatsShortName.Add(vStat[i].Trim());

                    }
                }
                catch (Exception e)
                {
                    StringBuilder builder = new StringBuilder();
                    // This bracketed prefix is shared with the capacity and full-name setters; the
                    // name after the colon tells which attribute failed.
                    builder.AppendLine("[GoodsStatsCapacity] Parsing Error: GoodsStatsShortName");
                    builder.AppendFormat(" * ID: {0}, {1}\n", GoodsKind, Level);
                    builder.AppendFormat(" * Value: {0}\n", value);

                    throw new Exception(builder.ToString(), e);
                }

            }
        }

        [XmlAttribute("GoodsName")]
        public string GoodsName { get; set; }

        [XmlAttribute("GoodsDesc")]
        public string GoodsDesc { get; set; }

        [XmlAttribute("GoodsTypeDesc")]
        public string GoodsTypeDesc { get; set; }

        [XmlAttribute("ImageBig")]
        public string ImageBig { get; set; }

        [XmlAttribute("ImageSmall")]
        public string ImageSmall { get; set; }

        [XmlAttribute("CostKind")]
        public string CostKind { get; set; }

        [XmlAttribute("CostValue")]
        public int CostValue { get; set; }

        /// <summary>
        /// 내구도
        /// </summary>
        [XmlAttribute("Durability")]
        public int Durability { get; set; }

        [XmlAttribute("RepairTime")]
        public int RepairTime { get; set; }

        [XmlAttribute("DamagePoint")]
        public double DamagePoint { get; set; }

        [XmlAttribute("RequiredEnergy")]
        public double RequiredEnergy { get; set; }

        [XmlAttribute("TrainingPower")]
        public double TrainingPower { get; set; }

        [XmlAttribute("TrainingSFX")]
        public string TrainingSFX { get; set; }
        [XmlAttribute("BreakdownTrainingSFX")]
        public string BreakdownTrainingSFX { get; set; }

        [XmlAttribute("GoodsProp")]
        public string GoodsProp { get ; set ; }
        [XmlAttribute("GoodsPC")]
        public string GoodsPC { get; set; }
        [XmlAttribute("GoodsPropBroken")]
        public string GoodsPropBroken { get ; set ; }
        [XmlAttribute("KindEnum")]
        public string KindEnum { get ; set ; }

        /// <summary>
        /// GoodsStats, GoodsStatsCapacity, GoodsStatsShortName and GoodsStatsFullName stay null
        /// until their attributes are read, and each list's length comes only from its own
        /// attribute's entry count.
        /// </summary>
        [XmlIgnore]
        public List<StatType> GoodsStats { get; set; }
        [XmlIgnore]
        public List<int> GoodsStatsCapacity { get; set; }
        [XmlIgnore]
        public List<string> GoodsStatsShortName { get; set; }

        [XmlAttribute("GoodsStatsFullName")]
        public string _GoodsStatsFullName
        {
            get
            {
                return "";  // Do not write this item on xml
            }
            set
            {
                try
                {
                    GoodsStatsFullName = new List<string>();

                    var vStat = value.Split(',');
                    for (int i = 0; i < vStat.Length; i++)
                    {
                        // The same trimming rule as the short names applies here: empty pieces are
                        // kept as empty strings.
                        GoodsStatsFullName.Add(vStat[i].Trim());

                    }
                }
                catch (Exception e)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("[GoodsStatsCapacity] Parsing Error: GoodsStatsFullName");
                    builder.AppendFormat(" * ID: {0}, {1}\n", GoodsKind, Level);
                    builder.AppendFormat(" * Value: {0}\n", value);

                    throw new Exception(builder.ToString(), e);
                }

            }
        }

        [XmlIgnore]
        public List<string> GoodsStatsFullName { get; set; }

        [XmlAttribute("DiscountHandler")]
        public int DiscountHandler { get; set; }

        /// <summary>
        /// Raw text, which CostDiscountStartTime parses again on every read.
        /// </summary>
        [XmlAttribute("CostDiscountStartTime")]
        public string CostDiscountStartTimestring { get; set; }
        [XmlIgnore]
        [DatabaseUsing]
        public DateTime CostDiscountStartTime
        {
            get
            {
                // DateTime.Parse uses the current culture and throws when the text is null or
                // cannot be parsed, so reading this with the attribute absent throws.
                return DateTime.Parse(CostDiscountStartTimestring);
            }
        }

        [XmlAttribute("CostDiscountEndTime")]
        public string CostDiscountEndTimestring { get; set; }
        [XmlIgnore]
        [DatabaseUsing]
        public DateTime CostDiscountEndTime
        {
            get
            {
                // The same parsing and failure rules as CostDiscountStartTime apply here to the
                // end-time string.
                return DateTime.Parse(CostDiscountEndTimestring);
            }
        }
    }
}
