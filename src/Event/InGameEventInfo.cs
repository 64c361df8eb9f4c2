/*
 * Describes a timed in-game event for JSON. It holds a date range, a daily time window stored as
 * TimeSpan values, on/off switches for each weekday, and display text and image.
 */
using Evdebex.Database;
using MaldivesUnity.LitJson;
using System;
using System.Collections.Generic;

namespace Evdebex.Event
{
    public class InGameEventInfo
    {
        [JsonAttrib(Name = "EventID")]
        public int EventID;

        [JsonAttrib(Name = "StartDate")]
        public DateTime StartDate;
        
        [JsonAttrib(Name = "EndDate")]
        public DateTime EndDate;

        [JsonAttrib(Name = "StartTime")]
        public TimeSpan StartTime;

        [JsonAttrib(Name = "EndTime")]
        public TimeSpan EndTime;

        /// <summary>
        /// A weekday missing from the dictionary has no entry at all, so reading it through the
        /// indexer throws; use TryGetValue or ContainsKey.
        /// </summary>
        [JsonAttrib(Name = "EnableDaysofWeek")]
        public Dictionary<DayOfWeek, bool> EnableDaysofWeek;
        
        [JsonAttrib(Name = "EventDesc")]
        public string EventDesc;

        [JsonAttrib(Name = "EventImageUrl")]
        public string EventImageUrl;

        [JsonAttrib(Name = "isShow")]
        public bool isShow;
    }
}
