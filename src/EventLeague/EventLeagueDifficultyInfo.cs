/*
 * One difficulty level of an event league, read from database columns, plus an NPC list that
 * EventLeague attaches when it builds the league.
 */
#region

using System.Collections.Generic;
using Evdebex.Database;
using MaldivesUnity.LitJson;

#endregion

namespace Evdebex.EventLeague
{
    [DatabaseResult]
    public class EventLeagueDifficultyInfo // 이벤트리그 난이도별 정보
    {
        [DatabaseColumn(10)]
        [JsonAttrib(Name = "EventID")]
        public long EventID { get; set; }

        [DatabaseColumn(15)]
        [JsonAttrib(Name = "EventDifficulty")]
        public byte EventDifficulty { get; set; }

        [DatabaseColumn(20)]
        [JsonAttrib(Name = "DifficultyName")]
        public string DifficultyName { get; set; }

        [DatabaseColumn(25)]
        [JsonAttrib(Name = "EventImageUrl")]
        public string EventImageUrl { get; set; }

        /// <summary>
        /// Has no column, so it stays null unless InitEventLeague assigns the filtered, sorted NPC
        /// list for this event and difficulty.
        /// </summary>
        public List<EventLeagueNpc> EventLeagueNpc { get; set; }
    }
}
