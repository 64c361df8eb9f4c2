/*
 * Holds one group-match row, filled from database result columns 1 to 10 in order: three rankers,
 * each a member index with its shard index, then a match deadline, a match count, a recharge count
 * and an init time.
 */
using System;
using MaldivesUnity.LitJson;
using Evdebex.Database;

namespace Evdebex.GroupMatch
{
	[DatabaseResult()]
	public class GroupMatchInfo
	{
		[JsonAttrib(Name = "Ranker1MemberIdx")]
		[DatabaseColumn(1)]
		public long Ranker1MemberIdx;

		[DatabaseColumn(2)]
		public int Ranker1ShardIdx;

		[JsonAttrib(Name = "Ranker2MemberIdx")]
		[DatabaseColumn(3)]
		public long Ranker2MemberIdx;

		[DatabaseColumn(4)]
		public int Ranker2ShardIdx;

		[JsonAttrib(Name = "Ranker3MemberIdx")]
		[DatabaseColumn(5)]
		public long Ranker3MemberIdx;

		[DatabaseColumn(6)]
		public int Ranker3ShardIdx;

		[JsonAttrib(Name = "MatchLimitTime")]
		[DatabaseColumn(7)]
		public DateTime MatchLimitTime;

		[JsonAttrib(Name = "MatchCount")]
		[DatabaseColumn(8)]
		public int MatchCount;

		/// <summary>
		/// The JSON key is spelled "rechargeCount" with a lowercase first letter, unlike the other
		/// keys here, so JSON readers must use that exact name.
		/// </summary>
		[JsonAttrib(Name = "rechargeCount")]
		[DatabaseColumn(9)]
		public int RechargeCount;

		[DatabaseColumn(10)]
		public DateTime InitTime;
    }
}
