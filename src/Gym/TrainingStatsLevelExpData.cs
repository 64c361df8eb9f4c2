/*
 * Maps a training stat level to its required experience, both read as integer XML attributes.
 */
using Evdebex.Common;
using System.Xml.Serialization;

namespace Evdebex.Gym
{
    public class TrainingStatsLevelExpData
    {
        [XmlAttribute("Level")]
        public int Level { get; set; }

        [XmlAttribute("RequireExp")]
        public int RequireExp { get; set; }  // 해당 레벨 달성에 필요한 경험치
    }
}
