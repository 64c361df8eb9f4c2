/*
 * Defines tournament result rows, a player's betting record, and the user profile that
 * TournamentMatchInfo uses for each side of a match. PlayerBettingData stores its bet as an
 * integer column and reads and writes it as a BettingFlag through bettingDone. IsBetted and
 * IsValid both derive from those stored fields.
 */
namespace Evdebex.Tournament
{
    using Evdebex.Database;
    using Evdebex.UserData;
    using LitJson = MaldivesUnity.LitJson;

    /// <summary>
    /// Every field carries DatabaseUsing together with its column position.
    /// </summary>
    [DatabaseResult]
    public class TournamentResult
    {
        [DatabaseUsing, DatabaseColumn(1)]
        public int game_idx { get; set; }

        [DatabaseColumn(6), DatabaseUsing]
        public int round_rewardvalue { get; set; }

        [DatabaseUsing, DatabaseColumn(4)]
        public int win_rewardvalue { get; set; }

        [DatabaseUsing, DatabaseColumn(3)]
        public int win_result { get; set; }

        [DatabaseColumn(2), DatabaseUsing]
        public int match_idx { get; set; }

        [DatabaseColumn(5), DatabaseUsing]
        public int round_result { get; set; }

        [DatabaseColumn(7), DatabaseUsing]
        public int flag { get; set; }
    }

    [DatabaseResult]
    public class PlayerBettingData
    {
        [DatabaseColumn(4)]
        public int round_result { get; set; }

        [DatabaseColumn(1), LitJson.JsonAttrib(Name="game_idx")]
        public int game_idx { get; set; }

        /// <summary>
        /// The two reward values carry JSON names but no database column, so database results leave
        /// them at 0.
        /// </summary>
        [LitJson.JsonAttrib(Name="win_rewardvalue")]
        public int win_rewardvalue { get; set; }

        [DatabaseColumn(5), LitJson.JsonAttrib(Name="matchBettingFlag")]
        public int matchBettingFlag { get; set; }

        [LitJson.JsonAttrib(Name="round_rewardvalue")]
        public int round_rewardvalue { get; set; }

        [DatabaseColumn(3)]
        public int win_result { get; set; }

        [DatabaseColumn(2), LitJson.JsonAttrib(Name="match_idx")]
        public int match_idx { get; set; }

        /// <summary>
        /// Converts the stored int to BettingFlag and back, so both views always agree.
        /// </summary>
        public BettingFlag bettingDone
        {
            get
            {
                return (BettingFlag) this.matchBettingFlag;
            }
            set
            {
                this.matchBettingFlag = (int) value;
            }
        }

        /// <summary>
        /// True once any bet flag other than NotSet is stored.
        /// </summary>
        public bool IsBetted
        {
            get
            {
                return (this.bettingDone != BettingFlag.NotSet);
            }
        }

        /// <summary>
        /// Both game_idx and match_idx must be nonzero.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return ((this.game_idx != 0) && (this.match_idx != 0));
            }
        }
    }

    /// <summary>
    /// Used as Player1 and Player2 of a TournamentMatchInfo. Score is a long here, while the
    /// match's score columns are int.
    /// </summary>
    public class TournamentUserProfile : IProfileBase, IProfileLeague, IProfileSocial
    {
        [LitJson.JsonAttrib(Name="MemberIdx")]
        public long MemberIdx { get; set; }

        [LitJson.JsonAttrib(Name="UserName")]
        public string UserName { get; set; }

        [LitJson.JsonAttrib(Name="Level")]
        public short Level { get; set; }

        [LitJson.JsonAttrib(Name="Country")]
        public string Country { get; set; }

        [LitJson.JsonAttrib(Name="Score")]
        public long Score { get; set; }

        /// <summary>
        /// Serialized under the JSON key "Message" rather than the property name.
        /// </summary>
        [LitJson.JsonAttrib(Name="Message")]
        public string IntroMessage { get; set; }

        [LitJson.JsonAttrib(Name="ImageUrl")]
        public string ProfileImageUrl { get; set; }
    }
}
