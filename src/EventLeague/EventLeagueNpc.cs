/*
 * One NPC slot of an event league at a given difficulty. Its order, AP cost and NPC id come from
 * database columns. The NPC's arcade data is fetched from ArcadeNpcTable on first access and kept
 * for later reads.
 */
#region

using Evdebex.Database;
using MaldivesUnity.LitJson;
using Evdebex.Npc;

#endregion

namespace Evdebex.EventLeague
{
    [DatabaseResult]
    public class EventLeagueNpc // 이벤트별 이벤트 NPC 정보
    {
        [DatabaseColumn(10)]
        [JsonAttrib(Name = "EventID")]
        public int EventID { get; set; }

        [DatabaseColumn(15)]
        [JsonAttrib(Name = "EventDifficulty")]
        public byte EventDifficulty { get; set; }

        [DatabaseColumn(20)]
        [JsonAttrib(Name = "EventNpcID")]
        public int EventNpcID { get; set; }

        [DatabaseColumn(25)]
        [JsonAttrib(Name = "RequireAP")]
        public byte RequireAP { get; set; }

        [DatabaseColumn(30)]
        [JsonAttrib(Name = "EventNpcOrderNo")]
        public byte EventNpcOrderNo { get; set; }

        //xml는 전역관리임
        private ArcadeNpcData _npcData;
        /// <summary>
        /// Lazy cache: the first read looks up EventNpcID. If the lookup gives null, the next read
        /// tries again. Changing EventNpcID after a successful read does not refresh the cached
        /// data.
        /// </summary>
        public ArcadeNpcData EventNpcData
        {
            get
            {
                if (_npcData == null)
                {
                    _npcData = ArcadeNpcTable.Instance.GetNpcData(EventNpcID);
                }
                return _npcData;
            }
        }
    }
}
