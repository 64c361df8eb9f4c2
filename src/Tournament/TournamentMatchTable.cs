/*
 * Loads tournament match rows into a dictionary keyed by MatchID and remembers the row with the
 * highest MatchID as the final match. FinalMatchSeq reports that id, GetBettingCost delegates to
 * the row's own cost rule, and Release clears both the rows and the final match.
 */
namespace Evdebex.Tournament
{
    using Evdebex.Xml;
    using System;

    public class TournamentMatchTable : BaseTable<int, TournamentMatchData, TournamentMatchContainer, TournamentMatchTable>
    {
        /// <summary>
        /// Set only by Build and cleared by Release.
        /// </summary>
        private TournamentMatchData finalMatch;

        public int FinalMatchSeq
        {
            get
            {
                // Reports 0 before any Build and after Release.
                if (this.finalMatch == null)
                {
                    return 0;
                }
                return this.finalMatch.MatchID;
            }
        }

        protected override bool Build(ref string message, TournamentMatchContainer container, bool checkValidity)
        {
            foreach (TournamentMatchData data in container.items)
            {
                // A duplicate MatchID stops the build with false and no message; earlier rows, and
                // finalMatch, stay as set.
                if (items.ContainsKey(data.MatchID))
                {
                    return false;
                }
                try
                {
                    items.Add(data.MatchID, data);
                    // Keeps the highest MatchID seen; for rows with ids 1 to 7 in any order,
                    // finalMatch ends on id 7.
                    if ((this.finalMatch == null) || (this.finalMatch.MatchID < data.MatchID))
                    {
                        this.finalMatch = data;
                    }
                }
                catch (Exception exception)
                {
                    message = message + string.Format("Build Failed : {0}\n", base.XmlFileName);
                    message = message + string.Format("  [Cause: {0}]\n", exception);
                    return false;
                }
            }
            message = message + string.Format("Build Success : {0}, {1} items\n", base.XmlFileName, items.Count);
            return true;
        }

        /// <summary>
        /// Returns 0 when no row exists for matchId; otherwise the row's own GetBettingCost decides
        /// the cost.
        /// </summary>
        public int GetBettingCost(int matchId, BettingFlag type)
        {
            TournamentMatchData matchData = base.Get(matchId);
            if (matchData == null)
            {
                return 0;
            }
            return matchData.GetBettingCost(type);
        }

        /// <summary>
        /// Returns null when items is null or holds no row for id.
        /// </summary>
        public TournamentMatchData GetTournamentData(int id)
        {
            TournamentMatchData data = null;
            if (items != null)
            {
                items.TryGetValue(id, out data);
            }
            return data;
        }

        public override void Release()
        {
            items.Clear();
            // Cleared together with the rows so FinalMatchSeq drops back to 0.
            this.finalMatch = null;
        }
    }
}
