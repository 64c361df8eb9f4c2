/*
 * Extends GameEvent with an image URL, read from database column 10 or the IMAGE_URL key.
 */
using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.Event
{
	[DatabaseResult]
	public class GameEventWeb : GameEvent
	{
		[DatabaseColumn(10)]
		[JsonAttrib(Name = "IMAGE_URL")]
		public string image_url	{ get; set; }
	}
}
