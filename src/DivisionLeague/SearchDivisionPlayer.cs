/*
 * Pairs a member index with a trophy count; the constructor sets both together.
 */
namespace Evdebex.DivisionLeague
{
    /// <summary>
    /// 전체랭킹에 추가된 사람들
    /// </summary>
    public class SearchDivisionPlayer
    {
        public int trophy { get; set; }

        public long member_idx { get; set; }

        public SearchDivisionPlayer(int nTrophy, long idx)
        {
            trophy = nTrophy;
            member_idx = idx;
        }
    }
}
