/*
 * Reads a LoginEventInfo from LitJson text with upper-case keys: EVENT_ID, IS_REPEATED_FOR_DAY and
 * EVENT_REWARDS, whose REWARD_ITEM_TYPE, REWARD_ITEM_ID and REWARD_AMOUNT fill TYPE, ID and VALUE.
 * Writing the object back must reuse the same reward key names and produce no key named after the
 * EventRewards property.
 */
using Evdebex.Event;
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
    }
}
