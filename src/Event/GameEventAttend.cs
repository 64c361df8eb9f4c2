/*
 * Models attendance events through three types. The event row extends GameEvent with
 * completion-reward and mail settings. The day type holds one reward row per day. The reward type
 * summarises a player's progress. Scalar values come from numbered database columns. The per-day
 * list and the date fields on the day and progress types carry only JSON keys, so the column
 * mapping does not set them.
 */
#region

using System;
using System.Collections.Generic;
using Evdebex.Database;
using MaldivesUnity.LitJson;

#endregion

namespace Evdebex.Event
{
    [DatabaseResult]
    public class GameEventAttend : GameEvent
    {
        [DatabaseColumn(10)]
        [JsonAttrib(Name = "CONDITION")]
        public string condition { get; set; }

        [DatabaseColumn(11)]
        [JsonAttrib(Name = "COMPLETE_DAY_COUNT")]
        public int complete_day_count { get; set; }

        [DatabaseColumn(12)]
        [JsonAttrib(Name = "COMPLETE_DAY_ITEM_TYPE")]
        public string complete_day_item_type { get; set; }

        [DatabaseColumn(13)]
        [JsonAttrib(Name = "COMPLETE_DAY_ITEM_ID")]
        public int complete_day_item_id { get; set; }

        [DatabaseColumn(14)]
        [JsonAttrib(Name = "COMPLETE_DAY_ITEM_VALUE")]
        public int complete_day_item_value { get; set; }

        [DatabaseColumn(15)]
        [JsonAttrib(Name = "MAIL_SUB_TYPE")]
        public int mail_sub_type { get; set; }

        [DatabaseColumn(16)]
        [JsonAttrib(Name = "MAIL_PERIOD")]
        public int mail_period { get; set; }

        [DatabaseColumn(17)]
        [JsonAttrib(Name = "IMAGE_URL")]
        public string image_url { get; set; }

        /// <summary>
        /// Has no column attribute, so the database mapping does not set it; it starts null.
        /// </summary>
        [JsonAttrib(Name = "ATTEND_EVENT_DAYS")]
        public List<GameEventAttendDay> attend_event_days { get; set; }

        /// <summary>
        /// Builds a new instance from the inherited event fields listed and every field declared
        /// here. attend_event_days is assigned by reference. The clone and the original therefore
        /// share one list and the same day objects, so adding or removing days on either one
        /// changes both.
        /// </summary>
        public GameEventAttend Clone()
        {
            return new GameEventAttend
            {
                event_uid = event_uid,
                exposure_order = exposure_order,
                event_type = event_type,
                event_title = event_title,
                start_date = start_date,
                end_date = end_date,
                nation_include = nation_include,
                nation_exclude = nation_exclude,
                condition = condition,
                complete_day_count = complete_day_count,
                complete_day_item_type = complete_day_item_type,
                complete_day_item_id = complete_day_item_id,
                complete_day_item_value = complete_day_item_value,
                mail_sub_type = mail_sub_type,
                mail_period = mail_period,
                image_url = image_url,
                attend_event_days = attend_event_days,
            };
        }
    }

    /// <summary>
    /// One reward row per event day. event_uid ties it to a GameEventAttend row, and
    /// reward_item_day gives the day the item, type and value belong to.
    /// </summary>
    [DatabaseResult]
    public class GameEventAttendDay
    {
        [DatabaseColumn(1)]
        public int event_uid { get; set; }

        [DatabaseColumn(2)]
        [JsonAttrib(Name = "MAIL_SUB_TYPE")]
        public int mail_sub_type { get; set; }

        [DatabaseColumn(3)]
        [JsonAttrib(Name = "MAIL_PERIOD")]
        public int mail_period { get; set; }

        [DatabaseColumn(4)]
        [JsonAttrib(Name = "REWARD_ITEM_DAY")]
        public int reward_item_day { get; set; }

        [DatabaseColumn(5)]
        [JsonAttrib(Name = "REWARD_ITEM_TYPE")]
        public string reward_item_type { get; set; }

        [DatabaseColumn(6)]
        [JsonAttrib(Name = "REWARD_ITEM_ID")]
        public int reward_item_id { get; set; }

        [DatabaseColumn(7)]
        [JsonAttrib(Name = "REWARD_ITEM_VALUE")]
        public int reward_item_value { get; set; }

        /// <summary>
        /// START_DATE and END_DATE have no column, so a day read from the database holds DateTime's
        /// default, DateTime.MinValue, until they are assigned.
        /// </summary>
        [JsonAttrib(Name = "START_DATE")]
        public DateTime start_date { get; set; }

        [JsonAttrib(Name = "END_DATE")]
        public DateTime end_date { get; set; }
    }

    /// <summary>
    /// Every member carries only a JSON key and none has a column attribute, so values reach this
    /// type through JSON rather than through column positions.
    /// </summary>
    [DatabaseResult]
    public class GameEventAttendReward
    {
        [JsonAttrib(Name = "EVENT_UID")]
        public int event_uid { get; set; }

        [JsonAttrib(Name = "DAYS")]
        public List<int> days { get; set; }

        [JsonAttrib(Name = "START_DATE")]
        public DateTime start_date { get; set; }

        [JsonAttrib(Name = "EVENT_TERM")]
        public int event_term { get; set; }

        [JsonAttrib(Name = "REWARD_DAY")]
        public int reward_day { get; set; }

        [JsonAttrib(Name = "CURRENT_DAY")]
        public int current_day { get; set; }
    }
}
