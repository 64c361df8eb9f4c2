/*
 * A login event row. The id, login date window and two flags come from columns one to five, and
 * the reward list is attached only through its JSON key.
 */
using Evdebex.Database;
using MaldivesUnity.LitJson;
using System;
using System.Collections.Generic;
using Evdebex.Rewards;

namespace Evdebex.Event
{
	[DatabaseResult]
	public class LoginEventInfo
	{
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "EVENT_ID")]
        public int EventID { get; set; }

		[DatabaseColumn(2)]
		[JsonAttrib(Name = "LOGIN_START_DATE")]
		public DateTime LoginStartDate { get; set; }

		[DatabaseColumn(3)]
		[JsonAttrib(Name = "LOGIN_END_DATE")]
		public DateTime LoginEndDate { get; set; }

		[DatabaseColumn(4)]
		[JsonAttrib(Name = "IS_REPEATED_FOR_DAY")]
		public bool isRepeatedForDay { get; set; }

		[DatabaseColumn(5)]
		[JsonAttrib(Name = "IS_COMEBACK_USER_EVENT")]
		public bool isComebackUserEvent { get; set; }

        /// <summary>
        /// No column attribute, so a database read leaves this null until rewards are assigned.
        /// </summary>
        [JsonAttrib(Name = "EVENT_REWARDS")]
        public List<RewardItem> EventRewards { get; set; }
	}
}
