/*
 * Holds one player's promoter match progress, read from database columns 1 to 8 in order and
 * mapped to JSON keys: state, match id, played and total counts, opponent, deadline, rematch wait
 * time and reward id.
 */
using System;
using MaldivesUnity.LitJson;
using Evdebex.Database;

namespace Evdebex.PromoterMatch
{
	[DatabaseResult()]
	public class PromoterMatchInfo
	{
		[JsonAttrib(Name = "State")]
		[DatabaseColumn(1)]
		public MatchState State;

		[JsonAttrib(Name = "MatchId")]
		[DatabaseColumn(2)]
		public int MatchId;

		[JsonAttrib(Name = "MatchPlayCount")]
		[DatabaseColumn(3)]
		public int MatchPlayCount;

		[JsonAttrib(Name = "MatchPlayTotalCount")]
		[DatabaseColumn(4)]
		public int MatchPlayTotalCount;

		[JsonAttrib(Name = "EnemyMemberIdx")]
		[DatabaseColumn(5)]
		public long EnemyMemberIdx;

		[JsonAttrib(Name = "MatchLimitTime")]
		[DatabaseColumn(6)]
		public DateTime MatchLimitTime;

		[JsonAttrib(Name = "RematchWaitTime")]
		[DatabaseColumn(7)]
		public DateTime RematchWaitTime;

		[JsonAttrib(Name = "reward_id")]
		[DatabaseColumn(8)]
		public int reward_id;

		public bool MatchScheduled
		{
			get
			{
				// A total count of zero or less means no match is scheduled.
				return (MatchPlayTotalCount > 0);
			}
		}
	}
}
