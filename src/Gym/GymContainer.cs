/*
 * Describes the GymTable XML layout for System.Xml.Serialization as six lists. Each list is read
 * from its own named wrapper element whose children, all named Data, deserialize into that list's
 * item type. The properties use generic names items through items6, so the wrapper element name
 * tells which list holds which data.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using Evdebex.Rewards;
using Evdebex.Xml;

namespace Evdebex.Gym
{
    [XmlRoot("GymTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class GymContainer
    {
        /// <summary>
        /// The wrapper name keeps the type's Charcter spelling, and the XML must match it exactly.
        /// </summary>
        [XmlArray("TrainingCharcterData")]
        [XmlArrayItem("Data", typeof (TrainingCharcterData))]
        public List<TrainingCharcterData> items { get; set; }

        [XmlArray("TrainingStatsLevelExpData")]
        [XmlArrayItem("Data", typeof(TrainingStatsLevelExpData))]
        public List<TrainingStatsLevelExpData> items2 { get; set; }

        [XmlArray("TrainingGoodsData")]
        [XmlArrayItem("Data", typeof(TrainingGoodsData))]
        public List<TrainingGoodsData> items3 { get; set; }

        [XmlArray("SportsGoodsSlotData")]
        [XmlArrayItem("Data", typeof(SportsGoodsSlotData))]
        public List<SportsGoodsSlotData> items4 { get; set; }

        [XmlArray("SportsGoodsSynergyData")]
        [XmlArrayItem("Data", typeof(SportsGoodsSynergyData))]
        public List<SportsGoodsSynergyData> items5 { get; set; }

        [XmlArray("GreatSuccessData")]
        [XmlArrayItem("Data", typeof(GreatSuccessData))]
        public List<GreatSuccessData> items6 { get; set; }

    }
}
