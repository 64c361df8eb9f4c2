/*
 * Represents one reward line of a package, read from XML attributes and marked for database use.
 */
using System.Xml.Serialization;
using Evdebex;
using Evdebex.Database;

namespace Evdebex.Rewards
{
    public class PackageItemData
    {
        private RewardItem _reward;
        [XmlAttribute("PackageID")]
        [DatabaseUsing()]
        public int PackageID { get; set; }

        [XmlAttribute("RewardID")]
        [DatabaseUsing()]
        public int RewardID { get; set; }

        [XmlAttribute("RewardType")]
        [DatabaseUsing()]
        public string RewardType { get; set; }

        [XmlAttribute("RewardValue")]
        [DatabaseUsing()]
        public int RewardValue { get; set; }

        [XmlAttribute("Desc")]
        [DatabaseUsing()]
        public string Desc { get; set; }

        public RewardItem RewardItem
        {
            get
            {
                // The RewardItem is built once from RewardID, RewardType and RewardValue and
                // reused afterwards, so changing those properties later does not alter the cached
                // object.
                if (_reward == null)
                {
                    _reward = new RewardItem()
                   {
                       ID = RewardID,
                       TYPE = RewardType,
                       VALUE = RewardValue,
                   };
                }
                return _reward;
            }
        }
    }
}
