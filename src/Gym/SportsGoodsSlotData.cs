/*
 * Describes one sports-goods slot read from XML attributes: its index, whether it starts unlocked
 * and whether it is shown, and the price type and amount needed to unlock it.
 */
using System.Xml.Serialization;

namespace Evdebex.Gym
{
    public class SportsGoodsSlotData
    {
        [XmlAttribute("SlotIdx")]
        public int SlotIdx { get; set; }

        [XmlAttribute("InitialUnlock")]
        public bool InitialUnlock { get; set; }

        [XmlAttribute("Show")]
        public bool Show { get; set; }

        [XmlAttribute("UnlockPriceType")]
        public string UnlockPriceType { get; set; }

        [XmlAttribute("UnlockPrice")]
        public int UnlockPrice { get; set; }

    }
}
