/*
 * Maps an event row: each property is filled from the database result column that its ordinal
 * names, 1 through 8. The same property is read from JSON under the upper-case name in its
 * JsonAttrib.
 */
using System;
using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.Event
{
	/// <summary>
	/// Columns shared by every event row; derived rows read theirs from column 10.
	/// </summary>
	[DatabaseResult]
	public class GameEvent
	{
		[DatabaseColumn(1)]
		[JsonAttrib(Name = "EVENT_UID")]
		public int event_uid { get; set; }

		[DatabaseColumn(2)]
		[JsonAttrib(Name = "EXPOSURE_ORDER")]
		public int exposure_order { get; set; }

		[DatabaseColumn(3)]
		[JsonAttrib(Name = "EVENT_TYPE")]
		public int event_type { get; set; }

		[DatabaseColumn(4)]
		[JsonAttrib(Name = "EVENT_TITLE")]
		public string event_title { get; set; }

		/// <summary>
		/// Start and end come from separate columns, and nothing here checks that end_date comes
		/// after start_date.
		/// </summary>
		[DatabaseColumn(5)]
		[JsonAttrib(Name = "START_DATE")]
		public DateTime start_date { get; set; }

		[DatabaseColumn(6)]
		[JsonAttrib(Name = "END_DATE")]
		public DateTime end_date { get; set; }

		/// <summary>
		/// The include and exclude nation lists are kept as raw strings and are not parsed here.
		/// </summary>
		[DatabaseColumn(7)]
		[JsonAttrib(Name = "NATION_INCLUDE")]
		public string nation_include { get; set; }

		[DatabaseColumn(8)]
		[JsonAttrib(Name = "NATION_EXCLUDE")]
		public string nation_exclude { get; set; }
	}
}
