/*
 * Builds a league award record from a JSON object, copying the member index, training stats,
 * equipped gloves and costume list into members inherited from LeagueAwardData. Each entry is
 * checked for null first, and a null entry leaves that member untouched by this constructor.
 */
#region

using System.Collections.Generic;
using Evdebex.GameItem;
using Evdebex.LeagueAward;
using Evdebex.Stat;
using MaldivesUnity.LitJson;

#endregion

namespace Evdebex.DivisionLeague
{
    public class DivisionLeagueAwardData : LeagueAwardData
    {
        public DivisionLeagueAwardData(JsonData json)
        {
            if (json["MEMBER_IDX"] != null)
                MemberIdx = (long) json["MEMBER_IDX"];

            if (json["TRAINING_DATA"] != null)
                StatList = JsonMapper.ToObject<StatData>(json["TRAINING_DATA"].ToJson());

            // Gloves and costumes are nested under EQUIP_DATA. Each subtree is turned back into
            // JSON text and mapped again with JsonMapper to get a typed object.
            if (json["EQUIP_DATA"] != null)
            {
                if (json["EQUIP_DATA"]["EQUIP_GLOVES"] != null)
                    gloveItem = JsonMapper.ToObject<GearItem>(json["EQUIP_DATA"]["EQUIP_GLOVES"].ToJson());

                if (json["EQUIP_DATA"]["EQUIP_COSTUMES"] != null)
                    costumeList = JsonMapper.ToObject<List<InventoryItem>>(json["EQUIP_DATA"]["EQUIP_COSTUMES"].ToJson());
            }
        }
    }
}
