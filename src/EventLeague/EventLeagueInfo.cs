/*
 * The header row of an event league, holding the id, title, image name and date window from
 * database columns. It also holds a difficulty dictionary that EventLeague fills in from the
 * difficulty rows.
 */
#region

using System;
using System.Collections.Generic;
using Evdebex.Database;
using MaldivesUnity.LitJson;

#endregion

namespace Evdebex.EventLeague
{
    [DatabaseResult]
    public class EventLeagueInfo
    {
        [DatabaseColumn(10)]
        [JsonAttrib(Name = "EventID")]
        public int EventID { get; set; }

        [DatabaseColumn(20)]
        [JsonAttrib(Name = "EventTItle")]
        public string EventTItle { get; set; }

        /// <summary>
        /// The property name differs from its JSON key, so serialized output uses EventImageUrl
        /// rather than EventImageName.
        /// </summary>
        [DatabaseColumn(25)]
        [JsonAttrib(Name = "EventImageUrl")]
        public string EventImageName { get; set; }

        [DatabaseColumn(30)]
        [JsonAttrib(Name = "EventStartDate")]
        public DateTime EventStartDate { get; set; }

        [DatabaseColumn(35)]
        [JsonAttrib(Name = "EventEndDate")]
        public DateTime EventEndDate { get; set; }

        /// <summary>
        /// InitEventLeague creates this dictionary when it is null. Keys are difficulty bytes, with
        /// one entry per difficulty.
        /// </summary>
        public Dictionary<byte, EventLeagueDifficultyInfo> DifficultyInfo { get; set; } // 이벤트별 난이도 정보
    }
}
