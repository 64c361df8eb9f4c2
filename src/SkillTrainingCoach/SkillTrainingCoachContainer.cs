/*
 * XML shape of the SkillTrainingCoachTable file, read on both client and server: each Data element
 * under SkillTrainingCoachList becomes one SkillTrainingCoachItemData in SkillTraininCoachs.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using Evdebex.Xml;

namespace Evdebex.SkillTrainingCoach
{
    [XmlRoot("SkillTrainingCoachTable")]
    [XmlOption(UsingFlags.Client | UsingFlags.Server)]
    public class SkillTrainingCoachContainer
    {
        [XmlArray("SkillTrainingCoachList")]
        [XmlArrayItem("Data", typeof(SkillTrainingCoachItemData))]
        public List<SkillTrainingCoachItemData> SkillTraininCoachs { get; set; }
    }
}
