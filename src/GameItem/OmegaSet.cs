/*
 * Holds one stored omega set record: a set ID and a rarity byte, bound to database result columns
 * 1 and 2 and to JSON keys of the same names.
 */
using Evdebex.Xml;
using Evdebex.GearSet;
using Evdebex.Database;
using Evdebex.Experience;

namespace Evdebex.GameItem
{
    [DatabaseResult]
    public class OmegaSet
    {
        [Evdebex.Database.DatabaseColumn(1)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "set_id")]
        public int set_id { get; set; }

        [Evdebex.Database.DatabaseColumn(2)]
        [MaldivesUnity.LitJson.JsonAttrib(Name = "rarity")]
        public byte rarity { get; set; }
    }
}
