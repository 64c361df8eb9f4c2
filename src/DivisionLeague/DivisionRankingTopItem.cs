/*
 * Small records for a member's top placements and win counts. TopRankingInfo and
 * DivisionRankerCntInfo are filled from database result columns, while TotalWinCnt is keyed for
 * JSON and built through its constructors.
 */
using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.DivisionLeague
{
    [DatabaseResult]
    public class TopRankingInfo
    {
        [DatabaseColumn(1)]
        public long member_idx;

        [DatabaseColumn(2)]
        public int division_top_cnt;

        [DatabaseColumn(3)]
        public int knockout_top_cnt;

        [DatabaseColumn(4)]
        public int like_cnt;
    }

    /// <summary>
    /// Uses the same first two column positions as TopRankingInfo, but as properties and without
    /// the knockout and like counts.
    /// </summary>
    [DatabaseResult]
    public class DivisionRankerCntInfo
    {
        [DatabaseColumn(1)]
        public long member_idx { get; set; }
        [DatabaseColumn(2)]
        public int division_top_cnt { get; set; }
    }

    public class TotalWinCnt
    {
        [JsonAttrib(Name = "DIV_WIN_CNT")]
        public int div_win_cnt { get; set; }

        [JsonAttrib(Name = "KNOCK_WIN_CNT")]
        public int knock_win_cnt { get; set; }

        /// <summary>
        /// Setting both counts to zero gives the same values an int already defaults to.
        /// </summary>
        public TotalWinCnt()
        {
            div_win_cnt = 0;
            knock_win_cnt = 0;
        }

        public TotalWinCnt(int div, int knock)
        {
            div_win_cnt = div;
            knock_win_cnt = knock;
        }
    }
}
