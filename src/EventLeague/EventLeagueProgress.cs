/*
 * Tracks progress in an event league through the event id, the difficulty and the current NPC id.
 * These are mapped to columns 10, 15 and 20, the same positions EventLeagueNpc uses for those
 * three fields.
 */
#region

using Evdebex.Database;
using MaldivesUnity.LitJson;

#endregion

namespace Evdebex.EventLeague
{
    [DatabaseResult]
    public class EventLeagueProgress // 이벤트리그 진행정보(이벤트 아이디, 난이도, 수행중인 npc 정보)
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
    }
}
