/*
 * XML row pairing a League number with a PackageID; both properties also carry DatabaseUsing.
 */
using System.Xml.Serialization;

using Evdebex;

namespace Evdebex.Clan {
  public class DailyClanRewardData {
    [XmlAttribute("League")]
    [Database.DatabaseUsing]
    public int League { get; set; }
    [XmlAttribute("PackageID")]
    [Database.DatabaseUsing]
    public int PackageID { get; set; }
  }
}
