/*
 * Tests the logic on single data rows without loading any table. It covers super rich slots,
 * tournament match players and results, betting flags, clones, promoter match scheduling and item
 * use time. Each test builds its rows in place and reads the derived properties back.
 */
using System;
using System.Collections.Generic;
using Evdebex.Event;
using Evdebex.Gym;
using Evdebex.PromoterMatch;
using Evdebex.Rewards;
using Evdebex.SuperRich;
using Evdebex.Tournament;
using Xunit;

namespace Evdebex.Tests
{
    public class RowLogicTests
    {
        [Fact]
        public void SuperRichSlotEquipsByCategory()
        {
            // SetItem files an item under its Category and returns false for a category it has no
            // slot for.
            SuperRichSlot slot = new SuperRichSlot();
            Assert.True(slot.SetItem(new SuperRichData { Id = 4, Category = eSuperRichType.HOUSE }));
            Assert.True(slot.SetItem(new SuperRichData { Id = 5, Category = eSuperRichType.VEHICLE }));
            Assert.False(slot.SetItem(new SuperRichData { Id = 6, Category = (eSuperRichType)9 }));

            // An empty known slot reads -1, while the unknown category 9 reads 0.
            Assert.Equal((4, 5, -1, 0), (slot.Get(eSuperRichType.HOUSE), slot.Get(eSuperRichType.VEHICLE), slot.Get(eSuperRichType.STAFF), slot.Get((eSuperRichType)9)));
            Assert.True(slot.IsEquipSuperRich(5));
            Assert.False(slot.IsEquipSuperRich(6));

            SuperRichSlot copy = new SuperRichSlot();
            slot.copyTo(copy);
            // copyTo fills the target's three equipped id fields, including the -1 of the empty
            // staff slot.
            Assert.Equal((4, 5, -1), (copy.equipped_house_item_id, copy.equipped_vehicle_item_id, copy.equipped_staff_item_id));
        }

        [Fact]
        public void TournamentMatchResolvesPlayersAndWinner()
        {
            // Player1 and Player2 are built from the _1 and _2 columns.
            TournamentMatchInfo match = new TournamentMatchInfo { gameidx = 1, MatchSeq = 2, MemberIdx_1 = 11, name_1 = "Ann", score_1 = 3, MemberIdx_2 = 22, name_2 = "Bob", score_2 = 5 };

            Assert.Equal(("Ann", 3L, "Bob", 5L), (match.Player1.UserName, match.Player1.Score, match.Player2.UserName, match.Player2.Score));
            // GetPlayerType matches a member index against both sides, and 0 matches neither,
            // giving Invalid.
            Assert.Equal((PlayerType.Player1, PlayerType.Player2, PlayerType.Invalid), (match.GetPlayerType(11), match.GetPlayerType(22), match.GetPlayerType(0)));
            Assert.Same(match.Player2, match.GetUserProfile(PlayerType.Player2));
            Assert.Null(match.GetUserProfile(PlayerType.Invalid));
            Assert.True(match.IsValid);
            Assert.False(match.IsFinished);

            // Setting MatchResult is what makes the match finished, and the flag's side becomes
            // the winner.
            match.MatchResult = BettingFlag.Player1;
            Assert.True(match.IsFinished);
            Assert.True(match.IsWin(PlayerType.Player1));
            Assert.False(match.IsWin(PlayerType.Player2));
            // A row with only gameidx set is not valid.
            Assert.False(new TournamentMatchInfo { gameidx = 1 }.IsValid);
        }

        [Fact]
        public void PlayerBettingReadsTheFlagColumn()
        {
            PlayerBettingData bet = new PlayerBettingData { game_idx = 1, match_idx = 3 };
            Assert.False(bet.IsBetted);

            // The Player2 choice is expected to read back as 0x80 in matchBettingFlag.
            bet.bettingDone = BettingFlag.Player2;

            Assert.Equal(0x80, bet.matchBettingFlag);
            Assert.True(bet.IsBetted);
            Assert.True(bet.IsValid);
            Assert.False(new PlayerBettingData { game_idx = 1 }.IsValid);
        }

        [Fact]
        public void ClonesCopyEveryField()
        {
            // Every field is set, so comparing the LitJson output of original and clone checks
            // each field's value.
            GameEventAttend attend = new GameEventAttend
            {
                event_uid = 1, exposure_order = 2, event_type = 3, event_title = "t", start_date = new DateTime(2026, 1, 1), end_date = new DateTime(2026, 2, 1),
                nation_include = "KR", nation_exclude = "US", condition = "c", complete_day_count = 4, complete_day_item_type = "I", complete_day_item_id = 5,
                complete_day_item_value = 6, mail_sub_type = 7, mail_period = 8, image_url = "u", attend_event_days = new List<GameEventAttendDay>(),
            };
            SportingGoods goods = new SportingGoods { goods_id = 1, goods_level = 2, durability = 3, repair_time = new DateTime(2026, 5, 5) };

            Assert.Equal(MaldivesUnity.LitJson.JsonMapper.ToJson(attend), MaldivesUnity.LitJson.JsonMapper.ToJson(attend.Clone()));
            Assert.Equal(MaldivesUnity.LitJson.JsonMapper.ToJson(goods), MaldivesUnity.LitJson.JsonMapper.ToJson(goods.Clone()));
            // The clone is a separate instance, not the same object returned.
            Assert.NotSame(goods, goods.Clone());
        }

        [Fact]
        public void ScheduleAndUseTimeFollowTheirColumns()
        {
            // A total play count of 1 marks a match scheduled, while a Playing state alone does
            // not.
            Assert.True(new PromoterMatchInfo { MatchPlayTotalCount = 1 }.MatchScheduled);
            Assert.False(new PromoterMatchInfo { State = MatchState.Playing }.MatchScheduled);

            // UseAllowedTime is ExpireTime minus PurchaseTime, here eight minus one gives seven
            // days.
            GameItemReward reward = new GameItemReward { PurchaseTime = new DateTime(2026, 1, 1), ExpireTime = new DateTime(2026, 1, 8) };
            Assert.Equal(TimeSpan.FromDays(7), reward.UseAllowedTime);
        }
    }
}
