namespace Evdebex.Tournament
{
    using Evdebex.Xml;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// Bet sides and result bits of a match: 0x40 marks Player1, 0x80 Player2.
    /// </summary>
    [Flags]
    public enum BettingFlag
    {
        NotSet = 0,
        Player1 = 0x40,
        Player2 = 0x80,
    }

    public enum PlayerType
    {
        Invalid = 0,
        Player1,
        Player2,
    }

    [XmlRoot("TournamentMatchTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class TournamentMatchContainer
    {
        [XmlArray("TournamentMatchList")]
        [XmlArrayItem("Data", typeof(TournamentMatchData))]
        public List<TournamentMatchData> items { get; set; }
    }

    public class TournamentMatchData
    {
        [XmlAttribute("MatchID")]
        public int MatchID { get; set; }

        [XmlAttribute("BettingCost_Player1")]
        public int BettingCost_Player1 { get; set; }

        [XmlAttribute("BettingCost_Player2")]
        public int BettingCost_Player2 { get; set; }

        /// <summary>
        /// The cost of a bet on the flagged side; 0 for any other flag.
        /// </summary>
        public int GetBettingCost(BettingFlag type)
        {
            switch (type)
            {
                case BettingFlag.Player1:
                    return BettingCost_Player1;
                case BettingFlag.Player2:
                    return BettingCost_Player2;
            }
            return 0;
        }
    }
}
