using System.Collections.Generic;
using System.Xml.Serialization;

using Evdebex.Rewards;
using Evdebex.Skill;
using Evdebex.Xml;

namespace Evdebex.Clan {
  [XmlRoot("ClanLeagueTable")]
  [XmlOption(UsingFlags.Client | UsingFlags.Server)]
  public class ClanLeagueContainer {
    [XmlArray("ClanLeagueGrade")]
    [XmlArrayItem("Data", typeof(ClanLeagueGrade))]
    public List<ClanLeagueGrade> DivisionGrade { get; set; }

    [XmlArray("ClanLeagueReward")]
    [XmlArrayItem("Data", typeof(ClanLeagueReward))]
    public List<ClanLeagueReward> DivisionReward { get; set; }
  }

  /// <summary>
  /// One grade; StartScore is its lower score bound.
  /// </summary>
  public class ClanLeagueGrade {
    [XmlAttribute("DivisionGrade")]
    public int DivisionGrade { get; set; }

    [XmlAttribute("StartScore")]
    public int StartScore { get; set; }
  }

  /// <summary>
  /// The rewards of one grade, cycle, rank band (RewardRange) and inner band (InnerRange). Each
  /// reward is a Reward element holding TYPE, ID and VALUE.
  /// </summary>
  public class ClanLeagueReward {
    [XmlAttribute("DivisionGrade")]
    public int DivisionGrade { get; set; }

    [XmlAttribute("RewardCycle")]
    public int RewardCycle { get; set; }

    [XmlAttribute("RewardRange")]
    public int RewardRange { get; set; }

    [XmlAttribute("InnerRange")]
    public int InnerRange { get; set; }

    [XmlElement("Reward")]
    public List<RewardItem> REWARDS { get; set; }
  }

  /// <summary>
  /// The reward rows that share one rank band.
  /// </summary>
  public class ClanLeagueRewardData {
    public int RewardRange { get; set; }

    public List<ClanLeagueReward> RewardList { get; private set; }

    public ClanLeagueRewardData() {
      RewardList = new List<ClanLeagueReward>();
    }

    public ClanLeagueRewardData(ClanLeagueReward reward) : this() {
      RewardRange = reward.RewardRange;
      Add(reward);
    }

    public void Add(ClanLeagueReward reward) {
      RewardList.Add(reward);
    }
  }

  public class ClanSkillItem : SkillItem {
  }

  /// <summary>
  /// A clan as the server sends it.
  /// </summary>
  public class ClanInfo {
  }
}
