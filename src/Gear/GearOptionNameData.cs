/*
 * Pairs a gear option type with a display name, both read from XML attributes.
 */
using System;
using System.Xml.Serialization;
using Evdebex.GameItem;
using Evdebex.Xml;

namespace Evdebex.Gear
{
    public class GearOptionNameData
    {
        [XmlAttribute("Type")]
        public GearOptionType Type;
        [XmlAttribute("Name")]
        public string Name;
    }
}
