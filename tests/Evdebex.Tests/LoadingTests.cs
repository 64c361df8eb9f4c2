using System.Collections.Generic;
using Evdebex.Rewards;
using Xunit;

namespace Evdebex.Tests
{
    public class LoadingTests
    {
        [Fact]
        public void LoadsATableFromItsXmlFileAndAnswersLookups()
        {
            TableFiles.Load(RewardTable.Instance, @"<RewardTable>
  <PackageItemList>
    <Data PackageID=""7"" RewardID=""24001"" RewardType=""I"" RewardValue=""2"" />
  </PackageItemList>
  <RewardIconList />
</RewardTable>");

            List<RewardItem> rewards = RewardTable.Instance.GetPackageItem(7);

            Assert.Equal("RewardTable.xml", RewardTable.Instance.XmlFileName);
            RewardItem reward = Assert.Single(rewards);
            Assert.Equal(("I", 24001, 2), (reward.TYPE, reward.ID, reward.VALUE));
        }
    }
}
