/*
 * Holds division ranking rows, with each member mapped both to a numbered database result column
 * and to a JSON key. DivisionTopRankingProfileData is a standalone result type for top-ranked
 * players with scores and today's and yesterday's rank. DivisionRankingProfileData adds profile
 * text, session time, protection expiry and tier columns to DivisionRankingItem.
 */
using System;
using Evdebex.Database;
using MaldivesUnity.LitJson;

namespace Evdebex.DivisionLeague
{
	[DatabaseResult]
	public class DivisionTopRankingProfileData
	{
		[DatabaseColumn(2)]
		[JsonAttrib(Name = "MEMBER_IDX")]
		public long MEMBER_IDX { get; set; }

		[DatabaseColumn(3)]
		[JsonAttrib(Name = "SCORE")]
		public long SCORE { get; set; }

		[DatabaseColumn(4)]
		[JsonAttrib(Name = "USER_NAME")]
		public string USER_NAME { get; set; }

		[DatabaseColumn(5)]
		[JsonAttrib(Name = "TODAY_RANK")]
		public int TODAY_RANK { get; set; }

		[DatabaseColumn(6)]
		[JsonAttrib(Name = "YESTERDAY_RANK")]
		public int YESTERDAY_RANK { get; set; }

		[DatabaseColumn(7)]
		[JsonAttrib(Name = "TOTAL_USER_COUNT")]
		public int TOTAL_USER_COUNT { get; set; }

		[DatabaseColumn(8)]
		[JsonAttrib(Name = "THUMBNAIL_URL")]
		public string THUMBNAIL_URL { get; set; }

		[DatabaseColumn(9)]
		[JsonAttrib(Name = "COUNTRY")]
		public string COUNTRY { get; set; }

		/// <summary>
		/// Has neither a column nor a JSON attribute, so neither mapping sets it; it starts null.
		/// </summary>
		public string REPLY { get; set; }
	}

	public class DivisionRankingProfileData : DivisionRankingItem
	{
		[DatabaseColumn(5)]
		[JsonAttrib(Name = "USER_NAME")]
		public string USER_NAME { get; set; }

		[DatabaseColumn(6)]
		[JsonAttrib(Name = "THUMBNAIL_URL")]
		public string THUMBNAIL_URL { get; set; }

		[DatabaseColumn(7)]
		[JsonAttrib(Name = "COUNTRY")]
		public string COUNTRY { get; set; }

		/// <summary>
		/// Column positions jump here from 7 to 42 and later to 46–48, so the query's result must
		/// place these values at exactly those ordinals.
		/// </summary>
		[DatabaseColumn(42)]
		[JsonAttrib(Name = "LastSessionUpdateTime")]
		public DateTime LastSessionUpdateTime { get; set; }

		/// <summary>
		/// ExpireSuperProtect, Tierrank and Tiercount are public fields rather than properties but
		/// carry the same column and key attributes.
		/// </summary>
		[DatabaseColumn(46)]
		[JsonAttrib(Name = "EXPIRE_SUPER_PROTECT")]
		public DateTime ExpireSuperProtect;

		[DatabaseColumn(47)]
		[JsonAttrib(Name = "Tierrank")]
		public int Tierrank = 0;

		[DatabaseColumn(48)]
		[JsonAttrib(Name = "Tiercount")]
		public int Tiercount = 0;

		/// <summary>
		/// Tier has no mapping attribute and stays 0 unless code sets it, unlike Tierrank and
		/// Tiercount, which load from columns 47 and 48.
		/// </summary>
		public int Tier = 0;
	}
}
