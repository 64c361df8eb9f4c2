using System.Collections.Generic;
using Evdebex.GameItem;
using Evdebex.Stat;

namespace Evdebex.LeagueAward
{
    /// <summary>
    /// A league award winner: the member, its stats, its glove and its costumes.
    /// </summary>
    public class LeagueAwardData
    {
        public long MemberIdx;
        public StatData StatList;
        public GearItem gloveItem;
        public List<InventoryItem> costumeList;
    }
}
