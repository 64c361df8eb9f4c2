/*
 * XML row keyed by DonationLV and League that names a PackageID; all three properties also carry
 * DatabaseUsing.
 */
using System.Xml.Serialization;

using Evdebex;

namespace Evdebex.Clan {
  public class DonationLevelRewardData {
    [XmlAttribute("DonationLV")]
    [Database.DatabaseUsing]
    public int DonationLV { get; set; }
    [XmlAttribute("League")]
    [Database.DatabaseUsing]
    public int League { get; set; }
    [XmlAttribute("PackageID")]
    [Database.DatabaseUsing]
    public int PackageID { get; set; }
  }
}
