/*
 * Reads numeric constants from the ConstantList element and stores them as plain double values
 * keyed by ConstantsType, so the table keeps no row objects. The indexer reads a value back by its
 * type.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.Constants
{
    /// <summary>
    /// One constant: its ConstantsType name and value.
    /// </summary>
    public class ConstantData
    {
        [XmlAttribute("Type")]
        public ConstantsType Type { get; set; }

        [XmlAttribute("Value")]
        public double Value { get; set; }
    }

    [XmlRoot("ConstantTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class ConstantContainer
    {
        [XmlArray("ConstantList")]
        [XmlArrayItem("Data", typeof(ConstantData))]
        public List<ConstantData> items { get; set; }
    }

    /// <summary>
    /// The value type is double, so only each row's Value survives the build and the ConstantData
    /// rows are dropped.
    /// </summary>
    public class ConstantTable : BaseTable<ConstantsType, double, ConstantContainer, ConstantTable>
    {
        public double this[ConstantsType type]
        {
            // Reads the stored map directly instead of going through Get.
            get { return items[type]; }
        }

        protected override bool Build(ref string message, ConstantContainer container, bool checkValidity)
        {
            // A row with Type naming a ConstantsType member and Value 1.5 is stored as that member
            // mapped to 1.5. The Type text must be a member name of the enum.
            if (!AddItems(ref message, container.items, data => data.Type, data => data.Value))
            {
                return false;
            }
            message += string.Format("Build Success : {0}, {1} items\n", XmlFileName, items.Count);
            return true;
        }

        public override void Release()
        {
            items.Clear();
        }
    }
}
