/*
 * Plain XML row of the integer attributes GroupID, RateGroup, Rate, Value and ItemID plus a string
 * ItemKind, with no logic.
 */
using System.Xml.Serialization;

namespace Evdebex.Box
{
  public class BoxDataGroup
  {

    [XmlAttribute("GroupID")]
    public int GroupID { get; set; }
    [XmlAttribute("RateGroup")]
    public int RateGroup { get; set; }
    [XmlAttribute("Rate")]
    public int Rate { get; set; }
    [XmlAttribute("Value")]
    public int Value { get; set; }
    [XmlAttribute("ItemID")]
    public int ItemID { get; set; }
    [XmlAttribute("ItemKind")]
    public string ItemKind { get; set; }
  }

}
