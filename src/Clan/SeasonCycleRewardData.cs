/*
 * XML row naming, for a SeasonCycle and SeasonRank, the PackageID granted, plus a banner image, a
 * mail subtype number and three numbered reward image and reward string slots. Every property also
 * carries DatabaseUsing.
 */
using System.Xml.Serialization;

using Evdebex;

namespace Evdebex.Clan {
  public class SeasonCycleRewardData {
    [XmlAttribute("SeasonCycle")]
    [Database.DatabaseUsing]
    public int SeasonCycle { get; set; }
    [XmlAttribute("SeasonRank")]
    [Database.DatabaseUsing]
    public int SeasonRank { get; set; }
    [XmlAttribute("PackageID")]
    [Database.DatabaseUsing]
    public int PackageID { get; set; }
    [XmlAttribute("BannerImg")]
    [Database.DatabaseUsing]
    public string BannerImg { get; set; }
    /// <summary>
    /// Held as a short, so an attribute value outside -32768 to 32767 cannot be deserialized.
    /// </summary>
    [XmlAttribute("MailSubTypeNum")]
    [Database.DatabaseUsing]
    public short MailSubTypeNum { get; set; }

    [XmlAttribute("RewardImg1")]
    [Database.DatabaseUsing]
    public string RewardImg1 { get; set; }
    [XmlAttribute("RewardImg2")]
    [Database.DatabaseUsing]
    public string RewardImg2 { get; set; }
    [XmlAttribute("RewardImg3")]
    [Database.DatabaseUsing]
    public string RewardImg3 { get; set; }

    [XmlAttribute("RewardString1")]
    [Database.DatabaseUsing]
    public string RewardString1 { get; set; }
    [XmlAttribute("RewardString2")]
    [Database.DatabaseUsing]
    public string RewardString2 { get; set; }
    [XmlAttribute("RewardString3")]
    [Database.DatabaseUsing]
    public string RewardString3 { get; set; }
  }
}
