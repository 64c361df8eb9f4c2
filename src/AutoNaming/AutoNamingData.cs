/*
 * XML Data entry holding a single AutoName attribute string.
 */
using System.Xml.Serialization;

namespace Evdebex.AutoNaming
{
    public class AutoNamingData
    {
        [XmlAttribute("AutoName")]
        public string AutoName { get; set; }
    }
}
