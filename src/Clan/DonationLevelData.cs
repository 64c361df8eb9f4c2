/*
 * XML row giving, for each DonationLV, a RequirementPoint held as a long; both carry
 * DatabaseUsing.
 */
using System.Xml.Serialization;

namespace Evdebex.Clan {
  public class DonationLevelData {
    [XmlAttribute("DonationLV")]
    [Database.DatabaseUsing]
    public int DonationLV { get; set; }
    [XmlAttribute("RequirementPoint")]
    [Database.DatabaseUsing]
    public long RequirementPoint { get; set; }
  }
}
