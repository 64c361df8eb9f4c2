/*
 * Checks that BoxTable fills each box's rate groups from numbered XML attributes in any order, and
 * the range rule for a valid group.
 */
using Evdebex.Box;
using Xunit;

namespace Evdebex.Tests
{
    public class BoxTests
    {
        [Fact]
        public void RateGroupsAreFilledFromTheirAttributesInAnyOrder()
        {
            TableFiles.Load(BoxTable.Instance, @"<BoxTable>
  <BoxTable>
    <Data Info_Img_B=""b.png"" RateGroup_2_Max=""3"" Info_B_Value=""300"" BoxID=""1"" RateGroup_2_Min=""1""
          RateGroup_7_Max=""5"" Info_G_Value=""700"" RateGroup_1_Min=""0"" RateGroup_1_Max=""2"" />
  </BoxTable>
  <BoxDataGroup />
</BoxTable>");

            BoxData box = BoxTable.Instance.Get(1);
            BoxInfoGroupData second = box.GetRateGroup(1);
            // GetRateGroup is zero-based: index 1 returns RateGroup_2, with min 1, max 3, amount
            // "300" and image b.png.
            Assert.Equal((1, 3, "300", "b.png"), (second.min, second.max, second.amountId, second.image));
            Assert.True(second.isValid);
            Assert.False(box.GetRateGroup(0).isValid);
            Assert.Equal((0, 5, "700"), (box.GetRateGroup(6).min, box.GetRateGroup(6).max, box.GetRateGroup(6).amountId));
            // Indexes outside 0 to 6 give null, not an empty group.
            Assert.Null(box.GetRateGroup(-1));
            Assert.Null(box.GetRateGroup(7));
        }

        [Fact]
        public void RateGroupDataIsValidOnlyForAPositiveOrderedRange()
        {
            // A valid range needs a min of at least 1 that is not above max: 1–3 and 3–3 pass,
            // while 0–5, 1–0 and 4–3 fail.
            Assert.True(new BoxRateGroupData { min = 1, max = 3 }.isValid);
            Assert.True(new BoxRateGroupData { min = 3, max = 3 }.isValid);
            Assert.False(new BoxRateGroupData { min = 0, max = 5 }.isValid);
            Assert.False(new BoxRateGroupData { min = 1, max = 0 }.isValid);
            Assert.False(new BoxRateGroupData { min = 4, max = 3 }.isValid);
        }
    }
}
