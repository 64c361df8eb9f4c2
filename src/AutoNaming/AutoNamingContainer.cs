/*
 * XML root AutoNamingTable, whose AutoNamingList element holds Data entries read as
 * AutoNamingData, marked with UsingFlags.Server.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using Evdebex;
using Evdebex.Xml;

namespace Evdebex.AutoNaming
{
    [XmlOption(UsingFlags.Server)]
    [XmlRoot("AutoNamingTable")]
    public class AutoNamingContainer
    {
        [XmlArray("AutoNamingList")]
        [XmlArrayItem("Data", typeof(AutoNamingData))]
        public List<AutoNamingData> items { get; set; }
    }
}
