/*
 * Holds one sporting goods entry's id, level, durability and repair deadline, mapped to database
 * columns 1 to 4 and to JSON fields of the same names, and offers Clone for an independent copy.
 */
using System;
using Evdebex.Database;
using MaldivesUnity.LitJson;
using System.Xml.Serialization;
using Evdebex.Xml;

namespace Evdebex.Gym
{
    /// <summary>
    /// 스포츠 용품 데이터
    /// </summary>
    [DatabaseResult]
    public class SportingGoods
    {
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "goods_id")]
        public int goods_id { get; set; } // 용품 ID

        [DatabaseColumn(2)]
        [JsonAttrib(Name = "goods_level")]
        public int goods_level { get; set; } // 용품 레벨

        [DatabaseColumn(3)]
        [JsonAttrib(Name = "durability")]
        public int durability { get; set; } // 내구도

        [DatabaseColumn(4)]
        [JsonAttrib(Name = "repair_time")]
        public DateTime repair_time { get; set; }   // 용품 수리 기한  

        public SportingGoods Clone()
        {
            // All four properties are value types, so this copy shares no state with the original.
            // A newly added property must also be copied here, or the clone drops it.
            return new SportingGoods()
            {
                goods_id = goods_id,
                goods_level = goods_level,
                durability = durability,
                repair_time = repair_time,
            };
        }
    }
}
