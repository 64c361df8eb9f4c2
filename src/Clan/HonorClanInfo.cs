/*
 * Extends ClanInfo with one extra result field, SubmitDate, taken from database column 101 under
 * the JSON name SubmitDate.
 */
using System;

using MaldivesUnity.LitJson;

namespace Evdebex.Clan {
  [Database.DatabaseResult]
  public class HonorClanInfo : ClanInfo {
    //명예의 전당 등재되는 날짜
    [Database.DatabaseColumn(101)]
    [JsonAttrib(Name = "SubmitDate")]
    public DateTime SubmitDate{ get; set; }
  }
}
