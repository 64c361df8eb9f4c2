/*
 * Holds one XML-read row pairing an integer selection rate with a fractional great-success point
 * value.
 */
using System.Xml.Serialization;

namespace Evdebex.Gym
{
    public class GreatSuccessData
    {
        [XmlAttribute("SelectRate")]
        public int SelectRate { get; set; }
        [XmlAttribute("GreatSuccessPoint")]
        public double GreatSuccessPoint { get; set; }
    }
}
