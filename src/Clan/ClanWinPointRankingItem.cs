/*
 * Result row filled from the database and written as JSON. Its properties take columns 1 through 6
 * in declared order, and each JSON name matches its property name, from member index through name,
 * profile image, country and private exp to score.
 */
using MaldivesUnity.LitJson;

namespace Evdebex.Clan {
  [Database.DatabaseResult]
  public class ClanWinPointRankingItem {
    [Database.DatabaseColumn(1)]
    [JsonAttrib(Name = "MemberIdx")]
    public long MemberIdx { get; set; }
    [Database.DatabaseColumn(2)]
    [JsonAttrib(Name = "Name")]
    public string Name { get; set; }
    [Database.DatabaseColumn(3)]
    [JsonAttrib(Name = "ProfileImgUrl")]
    public string ProfileImgUrl { get; set; }
    [Database.DatabaseColumn(4)]
    [JsonAttrib(Name = "Country")]
    public string Country { get; set; }
    [Database.DatabaseColumn(5)]
    [JsonAttrib(Name = "PrivateExp")]
    public int PrivateExp { get; set; }
    [Database.DatabaseColumn(6)]
    [JsonAttrib(Name = "Score")]
    public int Score { get; set; }
  }

}
