using System;
using System.Collections.Generic;
using Evdebex.Event;
using Evdebex.KnockOutGame;
using Evdebex.NewReplay;
using Evdebex.SystemMessage;
using Evdebex.Tournament;
using MaldivesUnity.LitJson;
using Xunit;

namespace Evdebex.Tests
{
    public class JsonPayloadTests
    {
        [Fact]
        public void LoginEventRewardsReadAndWriteUnderTheirJsonNames()
        {
            LoginEventInfo info = JsonMapper.ToObject<LoginEventInfo>(
                @"{""EVENT_ID"":3,""IS_REPEATED_FOR_DAY"":true,""EVENT_REWARDS"":[{""REWARD_ITEM_TYPE"":""I"",""REWARD_ITEM_ID"":24001,""REWARD_AMOUNT"":2}]}");

            Assert.Equal(3, info.EventID);
            Assert.True(info.isRepeatedForDay);
            Assert.Equal(("I", 24001, 2), (info.EventRewards[0].TYPE, info.EventRewards[0].ID, info.EventRewards[0].VALUE));

            JsonData written = JsonMapper.ToObject(JsonMapper.ToJson(info));
            Assert.Contains(@"""REWARD_ITEM_TYPE"":""I"",""REWARD_ITEM_ID"":24001,""REWARD_AMOUNT"":2", written["EVENT_REWARDS"].ToJson());
            Assert.Null(written["EventRewards"]);
        }

        [Fact]
        public void AttendEventKeepsItsGameEventFieldsAndDays()
        {
            GameEventAttend attend = JsonMapper.ToObject<GameEventAttend>(
                @"{""EVENT_UID"":9,""EVENT_TITLE"":""Spring"",""START_DATE"":""2026-03-01T00:00:00"",""CONDITION"":""login"",""ATTEND_EVENT_DAYS"":[{""REWARD_ITEM_DAY"":2,""REWARD_ITEM_TYPE"":""G"",""REWARD_ITEM_VALUE"":100}]}");

            GameEventAttend copy = JsonMapper.ToObject<GameEventAttend>(JsonMapper.ToJson(attend));

            Assert.Equal((9, "Spring", new DateTime(2026, 3, 1), "login"), (copy.event_uid, copy.event_title, copy.start_date, copy.condition));
            Assert.Equal((2, "G", 100), (copy.attend_event_days[0].reward_item_day, copy.attend_event_days[0].reward_item_type, copy.attend_event_days[0].reward_item_value));
        }

        [Fact]
        public void MessagePackagesKeepTheirDefaultsWhenKeysAreMissing()
        {
            SystemMessagePackage system = JsonMapper.ToObject<SystemMessagePackage>("{}");
            GameMessagePackage game = JsonMapper.ToObject<GameMessagePackage>(@"{""MessageKey"":""k"",""MessageList"":[{""NAME"":""Kim"",""VALUE"":6}]}");

            Assert.Equal("", system.MessageKey);
            Assert.Empty(system.MessageList);
            Assert.Equal("k", game.MessageKey);
            Assert.Equal(("Kim", 6), (game.MessageList[0].Name, game.MessageList[0].Value));
        }

        [Fact]
        public void TournamentMatchCarriesBothPlayers()
        {
            TournamentMatchInfo match = JsonMapper.ToObject<TournamentMatchInfo>(
                @"{""MatchSeq"":4,""MatchResult"":128,""Player1"":{""MemberIdx"":11,""UserName"":""Ann"",""Score"":30},""Player2"":{""MemberIdx"":22,""UserName"":""Bob""}}");

            TournamentMatchInfo copy = JsonMapper.ToObject<TournamentMatchInfo>(JsonMapper.ToJson(match));

            Assert.Equal((4, BettingFlag.Player2), (copy.MatchSeq, copy.MatchResult));
            Assert.Equal((11L, "Ann", 30), (copy.MemberIdx_1, copy.name_1, copy.score_1));
            Assert.Equal((22L, "Bob"), (copy.Player2.MemberIdx, copy.Player2.UserName));
        }

        [Fact]
        public void InGameEventKeepsItsWeekdaysAndDailyWindow()
        {
            InGameEventInfo info = new InGameEventInfo
            {
                EventID = 5,
                StartTime = new TimeSpan(18, 30, 0),
                EndTime = new TimeSpan(23, 0, 0),
                EnableDaysofWeek = new Dictionary<DayOfWeek, bool> { { DayOfWeek.Saturday, true }, { DayOfWeek.Monday, false } },
            };

            InGameEventInfo copy = JsonMapper.ToObject<InGameEventInfo>(JsonMapper.ToJson(info));

            Assert.Equal((5, new TimeSpan(18, 30, 0), new TimeSpan(23, 0, 0)), (copy.EventID, copy.StartTime, copy.EndTime));
            Assert.True(copy.EnableDaysofWeek[DayOfWeek.Saturday]);
            Assert.False(copy.EnableDaysofWeek[DayOfWeek.Monday]);
            Assert.False(copy.EnableDaysofWeek.ContainsKey(DayOfWeek.Sunday));
        }

        [Fact]
        public void KnockOutAnalyticsCarryTheReplayWithItsRecords()
        {
            NewReplayData replay = new NewReplayData(null, null, "ring");
            replay.records.Add(new NewReplayRecordEvent(3, 1.5f, "jab", 7));
            KnockOutMatchAnalytics analytics = new KnockOutMatchAnalytics { Winner = MatchRound.eWinnerType.ENEMY, EnemyMemberIdx = 77, NewReplayData = replay };

            string json = JsonMapper.ToJson(analytics);
            KnockOutMatchAnalytics copy = JsonMapper.ToObject<KnockOutMatchAnalytics>(json);

            Assert.Equal((MatchRound.eWinnerType.ENEMY, 77L), (copy.Winner, copy.EnemyMemberIdx));
            Assert.Equal("ring", copy.NewReplayData.backgroundName);
            NewReplayRecordEvent record = Assert.Single(copy.NewReplayData.records);
            Assert.Equal((3, 1.5f), (record.type, record.fireTime));
            Assert.Equal(new[] { "jab", "7" }, record.args);
            Assert.NotNull(JsonMapper.ToObject(json)["NEW_REPLAY_DATA"]["RECORDS"]);
        }

        [Fact]
        public void JsonDataGivesNullForAnAbsentKeyAndReadsNumbersAndText()
        {
            JsonData data = JsonMapper.ToObject(@"{""MEMBER_IDX"":9000000000,""EQUIP_DATA"":{""A"":[1,2]}}");

            Assert.Null(data["TRAINING_DATA"]);
            Assert.Equal(9000000000L, (long)data["MEMBER_IDX"]);
            Assert.Equal(@"{""A"":[1,2]}", data["EQUIP_DATA"].ToJson());
        }
    }
}
