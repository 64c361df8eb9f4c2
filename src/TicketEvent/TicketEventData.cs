/*
 * Defines the result shapes for a ticket event: the event info with its mission list, the reward
 * rows, and the player's own ticket counts. The DatabaseColumn numbers fix each field's column
 * position in database results, and the JsonAttrib names fix its JSON key.
 */
namespace Evdebex.TicketEvent
{
    using Evdebex.Database;
    using System;
    using System.Collections.Generic;
    using LitJson = MaldivesUnity.LitJson;

    /// <summary>
    /// One mission entry, read from JSON only, holding a mission id with two integer values.
    /// </summary>
    public class TicketEventMissionData
    {
        [LitJson.JsonAttrib(Name="missionvalue")]
        public int missionvalue { get; set; }

        [LitJson.JsonAttrib(Name="missionid")]
        public string missionid { get; set; }

        [LitJson.JsonAttrib(Name="ticketvalue")]
        public int ticketvalue { get; set; }
    }

    /// <summary>
    /// Carries JsonAttrib names but no DatabaseColumn attributes, so only the JSON mapping names
    /// its fields.
    /// </summary>
    [DatabaseResult]
    public class TicketEventInfo
    {
        [LitJson.JsonAttrib(Name="TITLE_ID")]
        public string title_id { get; set; }

        [LitJson.JsonAttrib(Name="IMAGE_URL")]
        public string image_url { get; set; }

        [LitJson.JsonAttrib(Name="TodayMax_Count")]
        public int TodayMax_Count { get; set; }

        [LitJson.JsonAttrib(Name="TicketEventMissionDataList")]
        public List<TicketEventMissionData> TicketEventMissionDataList { get; set; }
    }

    /// <summary>
    /// Column positions do not follow declaration order. event_uid is column 1 and has no JSON
    /// name, while the reward item id is column 5.
    /// </summary>
    [DatabaseResult]
    public class TicketEventReward
    {
        [DatabaseColumn(2), LitJson.JsonAttrib(Name="event_index")]
        public int event_index { get; set; }

        [DatabaseColumn(5), LitJson.JsonAttrib(Name="reward_item_id")]
        public int reward_item_id { get; set; }

        [DatabaseColumn(3), LitJson.JsonAttrib(Name="reward_ticket_count")]
        public int reward_ticket_count { get; set; }

        [LitJson.JsonAttrib(Name="item_type"), DatabaseColumn(4)]
        public string item_type { get; set; }

        [LitJson.JsonAttrib(Name="reward_item_count"), DatabaseColumn(6)]
        public int reward_item_count { get; set; }

        [DatabaseColumn(1)]
        public int event_uid { get; set; }
    }

    /// <summary>
    /// The player's ticket counters. last_date has only a database column and no JSON name.
    /// </summary>
    [DatabaseResult]
    public class TicketEventMyInfo
    {
        [DatabaseColumn(1), LitJson.JsonAttrib(Name="today_ticket")]
        public int today_ticket { get; set; }

        [DatabaseColumn(2), LitJson.JsonAttrib(Name="total_ticket")]
        public int total_ticket { get; set; }

        [DatabaseColumn(3)]
        public DateTime last_date { get; set; }
    }
}
