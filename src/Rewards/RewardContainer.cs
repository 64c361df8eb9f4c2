/*
 * Defines the XML root of RewardTable. Package item rows are read from PackageItemList and reward
 * icon rows from RewardIconList, both as lists, and the file is marked for client and server.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.Rewards
{
    [XmlRoot("RewardTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class RewardContainer
    {
        [XmlArray("PackageItemList")]
        [XmlArrayItem("Data", typeof(PackageItemData))]
        public List<PackageItemData> items { get; set; }

        [XmlArray("RewardIconList")]
        [XmlArrayItem("Data", typeof(RewardIconData))]
        public List<RewardIconData> icons { get; set; }
    }

    /// <summary>
    /// Icon, description and sort number of a reward type; iconValue is the amount from which the
    /// icon applies.
    /// </summary>
    public class RewardIconData
    {
        /// <summary>
        /// A plain string, so any reward type name in the file is accepted as written.
        /// </summary>
        [XmlAttribute("RewardType")]
        public string rewardType { get; set; }

        [XmlAttribute("IconName")]
        public string iconName { get; set; }

        [XmlAttribute("IconValue")]
        public int iconValue { get; set; }

        [XmlAttribute("DescID")]
        public string descId { get; set; }

        /// <summary>
        /// The property and the attribute both keep the spelling DrectionSort, and the attribute
        /// text must match the XML exactly or the column is not read.
        /// </summary>
        [XmlAttribute("DrectionSort")]
        public int DrectionSort { get; set; }
    }
}
