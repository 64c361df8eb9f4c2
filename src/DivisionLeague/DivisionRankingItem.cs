using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.DivisionLeague
{
	/// <summary>
	/// One ranking entry: a member, its score and its division.
	/// </summary>
	[DatabaseResult]
	public class DivisionRankingItem
	{
		[DatabaseColumn(2)]
		[JsonAttrib(Name = "MEMBER_IDX")]
		public long MEMBER_IDX { get; set; }

		[DatabaseColumn(3)]
		[JsonAttrib(Name = "SCORE")]
		public long SCORE { get; set; }

		[DatabaseColumn(4)]
		[JsonAttrib(Name = "DIVISION")]
		public int DIVISION { get; set; }
	}
}
