/*
 * Reads a synergy row from XML attributes. SynergyCombination and SynergyTarget arrive as
 * comma-separated integers, and their string setters parse them into the ignored collection
 * properties. The string getters return an empty string, so serializing an instance writes empty
 * attributes rather than the parsed collections. A parse failure is rethrown as a new exception
 * that carries the row ID and the raw text, with the original exception kept as the inner
 * exception.
 */
using Evdebex.Common;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Evdebex.Gym
{
    public class SportsGoodsSynergyData
    {
        [XmlAttribute("ID")]
        public int ID { get; set; }

        [XmlAttribute("SynergyCombination")]
        public string _SynergyCombination
        {
            get
            {
                return "";  // Do not write this item on xml
            }
            set
            {
                try
                {
                    // Each assignment builds a new dictionary, so a second assignment replaces the
                    // earlier result instead of merging into it.
                    SynergyCombination = new Dictionary<int, int>();

                    var vStat = value.Split(',');
                    for (int i = 0; i < vStat.Length; i++)
                    {

                        // int.Parse throws on an empty or non-numeric piece, so an empty attribute
                        // or a trailing comma ends in the wrapped exception below.
                        int parsedValue = int.Parse(vStat[i]);
                        // Zero and negative values are skipped, and each positive value is passed
                        // to IncrementCount once for every time it appears.
                        if (parsedValue > 0) {
                            CommonLogicFunc.IncrementCount(SynergyCombination, parsedValue, 1);
                        }
                       
                    }
                }
                catch (Exception e)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("[SportsGoodsSynergyData] Parsing Error: SynergyCombination");
                    // ID is whatever value has been assigned when this setter runs, and 0 if the
                    // ID attribute has not been set yet.
                    builder.AppendFormat(" * ID: {0}\n", ID);
                    builder.AppendFormat(" * Value: {0}\n", value);

                    throw new Exception(builder.ToString(), e);
                }
            }
        }

        [XmlAttribute("SynergyTarget")]
        public string _SynergyTarget
        {
            get
            {
                return "";  // Do not write this item on xml
            }
            set
            {
                try
                {
                    SynergyTarget = new List<int>();

                    var vStat = value.Split(',');
                    for (int i = 0; i < vStat.Length; i++)
                    {
                        int parsedInt = int.Parse(vStat[i]);
                        // Order and duplicates are kept and non-positive values are dropped, so
                        // "4,0,4,7" gives [4,4,7].
                        if (parsedInt > 0) {
                            SynergyTarget.Add(parsedInt);
                        }
                        
                    }
                }
                catch (Exception e)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine("[SportsGoodsSynergyData] Parsing Error: SynergyTarget");
                    builder.AppendFormat(" * ID: {0}\n", ID);
                    builder.AppendFormat(" * Value: {0}\n", value);

                    throw new Exception(builder.ToString(), e);
                }
            }
        }

        [XmlAttribute("SynergyPercentage")]
        public double SynergyPercentage { get; set; }

        [XmlAttribute("SynergyApplicationGuide")]
        public string SynergyApplicationGuide { get; set; }

        [XmlIgnore]
        public Dictionary<int, int> SynergyCombination { get; set; }

        [XmlIgnore]
        public List<int> SynergyTarget { get; set; }
    }
}
