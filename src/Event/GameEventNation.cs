/*
 * A database row linking an event id to a nation locale and a state string, read from three
 * ordered columns.
 */
using Evdebex.Database;

namespace Evdebex.Event
{
	[DatabaseResult]
	public class GameEventNation
	{
		[DatabaseColumn(1)]
		public int event_uid	{ get; set; }

		[DatabaseColumn(2)]
		public string state	{ get; set; }

		[DatabaseColumn(3)]
		public string nation_locale	{ get; set; }
	}
}
