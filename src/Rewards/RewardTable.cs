/*
 * Groups reward lines by package and keeps per-reward-type icon, description and sort data, all
 * rebuilt from one container. Build clears every collection, then appends each PackageItemData's
 * cached RewardItem to the list for its PackageID in XML order. It then stores icon entries whose
 * name is valid, with their sort numbers, and description ids by reward type. Build always returns
 * true and writes nothing to message. Getters return null or 0 for an unknown package or type.
 */
using System.Collections.Generic;
using System.Linq;
using Evdebex;
using Evdebex.Xml;
using Evdebex.Database;

namespace Evdebex.Rewards
{
    public class RewardTable : BaseTable<int, List<RewardItem>, RewardContainer, RewardTable>
    {
        //-- Field
        private Dictionary<string, string> iconNames = new Dictionary<string, string>();
        private List<RewardIconData> iconDatas = new List<RewardIconData>();
        private Dictionary<string, string> descIds = new Dictionary<string, string>();
        private Dictionary<string, int> sortNum = new Dictionary<string, int>();

        protected override bool Build(ref string message, RewardContainer container, bool checkValidity)
        {
            items.Clear();
            iconNames.Clear();
            iconDatas.Clear();
            descIds.Clear();
            sortNum.Clear();
            // Lists hold the RewardItem objects cached inside each PackageItemData, not copies.
            foreach (PackageItemData data in container.items)
            {
                if (!items.ContainsKey(data.PackageID))
                {
                    items.Add(data.PackageID, new List<RewardItem>());
                }
                items[data.PackageID].Add(data.RewardItem);
            }

            foreach (RewardIconData data in container.icons)
            {
                if (XmlUtil.IsValidString(data.iconName))
                {
                    iconDatas.Add(data);
                    // For a type listed more than once, the later entry's sort number and
                    // description id replace earlier ones.
                    sortNum[data.rewardType] = data.DrectionSort;
                }
                if (XmlUtil.IsValidString(data.descId))
                {
                    descIds[data.rewardType] = data.descId;
                }
            }


            return true;
        }

        public List<RewardItem> GetPackageItem(int packageId)
        {
            if (Items.ContainsKey(packageId))
            {
                return Items[packageId];
            }
            return null;
        }
        public List<RewardItem> GetRewards(int packageId, int bonusHandler)
        {
            List<RewardItem> list = Get(packageId);
            if (list == null)
            {
                return null;
            }

            // A bonus of 1 returns the table's own list, so changing it changes the table. Any
            // other value builds new items, e.g. an amount of 100 with bonus 3 becomes 300 and
            // bonus 0 gives 0. Option fields are not copied.
            if (bonusHandler == 1)
            {
                return list;
            }

            List<RewardItem> rewards = new List<RewardItem>();
            foreach (RewardItem reward in list)
            {
                RewardItem t_item
                   = new RewardItem(reward.TYPE, reward.ID, reward.VALUE * bonusHandler);
                rewards.Add(t_item);

            }
            return rewards;
        }
        public string GetIconData(string rewardType, int value)
        {
            // The icon chosen is the last matching entry in XML order. With icons for a type
            // listed at thresholds 0, 1000 and 5000, a value of 2500 matches the first two and
            // gets the 1000 icon. A value below every threshold gives null.
            if (iconDatas.Any(t => t.rewardType == rewardType && value >= t.iconValue))
            {
                return iconDatas.Last(t => t.rewardType == rewardType && value >= t.iconValue).iconName;
            }
            else
            {
                return null;
            }
        }
        public string GetDescId(string rewardType)

        {
            string desc = null;
            descIds.TryGetValue(rewardType, out desc);
            return desc;

        }
        public int GetSortNum(string rewardType)

        {
            int sort = 0;
            // An unknown type yields 0.
            sortNum.TryGetValue(rewardType, out sort);
            return sort;
        }

        public override void Release()
        {
            items.Clear();
            iconNames.Clear();
            iconDatas.Clear();
            descIds.Clear();
            sortNum.Clear();
        }
    }
}
