/*
 * Defines the XML-serializable division league table. It holds a list of per-grade settings and a
 * list of reward entries, each read from Data elements under its named array element. A reward
 * entry links to its contents only through RewardPackageID, and Rewards resolves that ID against
 * RewardTable.Items every time it is read.
 */
#region

using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Rewards;
using Evdebex.Xml;

#endregion

namespace Evdebex.DivisionLeague
{
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    [XmlRoot("DivisionLeagueTable")]
    public class DivisionLeagueContainer
    {
        /// <summary>
        /// Each grade row sets its lower score bound, rank percentage and match reward settings,
        /// keyed by DivisionGrade.
        /// </summary>
        [XmlArray("DivisionLeagueCreate")]
        [XmlArrayItem("Data", typeof (DivisionLeagueGrade))]
        public List<DivisionLeagueGrade> DivisionGrade;

        /// <summary>
        /// Reward rows tie a grade and reward cycle to a reward package; DivisionGrade here matches
        /// the grade table's key.
        /// </summary>
        [XmlArray("DivisionLeagueReward")]
        [XmlArrayItem("Data", typeof (DivisionLeagueReward))]
        public List<DivisionLeagueReward> DivisionReward;
    }

    public class DivisionLeagueGrade
    {
        /// <summary>
        /// The attribute strings must match the XML exactly. Renaming a property keeps loading
        /// intact, but changing a string does not.
        /// </summary>
        [XmlAttribute("DivisionGrade")] // 순위
        public int DivisionGrade { get; set; }

        [XmlAttribute("StartScore")] // 하한
        public int StartScore { get; set; }

        [XmlAttribute("RankPercentage")] // 순위 비율
        public int RankPercentage { get; set; }

        [XmlAttribute("MatchRewardAmount")]
        public int MatchRewardAmount { get; set; }

        [XmlAttribute("RewardCondition")]
        public int RewardCondition { get; set; }
    }

    public class DivisionLeagueReward
    {
        [XmlAttribute("RewardCycle")]
        public int RewardCycle { get; set; }

        [XmlAttribute("DivisionGrade")] // 순위
        public int DivisionGrade { get; set; }

        [XmlAttribute("RewardRange")]
        public int RewardRange { get; set; }

        [XmlAttribute("RewardPackageID")]
        public int RewardPackageID { get; set; }

        /// <summary>
        /// Leaves RewardPackageID out of the text and lists only cycle, grade and range.
        /// </summary>
        public override string ToString()
        {
            return string.Format("RewardCycle : {0}, DivisionGrade : {1}, RewardRange : {2}", RewardCycle, DivisionGrade,
                RewardRange);
        }

        /// <summary>
        /// Excluded from XML, so the item list is never stored in the table file and is fetched
        /// through the package ID on each access.
        /// </summary>
        [XmlIgnore]
        public List<RewardItem> Rewards => RewardTable.Items[RewardPackageID];
    }
}
