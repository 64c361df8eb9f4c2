/*
 * Holds one tournament match as flat database columns and exposes them as two player profiles.
 * Columns 10 to 14 read and write Player1's fields and columns 20 to 24 read and write Player2's
 * fields. Each profile is created lazily on first access, so filling any column creates the
 * profile it belongs to. IsFinished, IsWin and GetPlayerType then read the match result and the
 * member ids from those profiles.
 */
namespace Evdebex.Tournament
{
    using Evdebex.Database;
    using Evdebex.UserData;
    using System;
    using LitJson = MaldivesUnity.LitJson;

    [DatabaseResult]
    public class TournamentMatchInfo
    {
        /// <summary>
        /// Backing fields created on demand by the Player1 and Player2 getters, so the column
        /// properties never dereference null.
        /// </summary>
        private TournamentUserProfile player1;
        private TournamentUserProfile player2;

        /// <summary>
        /// Reading or writing column 20 goes through Player2, creating it if it is still null.
        /// </summary>
        [DatabaseColumn(20)]
        public long MemberIdx_2
        {
            get
            {
                return this.Player2.MemberIdx;
            }
            set
            {
                this.Player2.MemberIdx = value;
            }
        }

        [DatabaseColumn(2)]
        [LitJson.JsonAttrib(Name="MatchSeq")]
        public int MatchSeq { get; set; }

        [DatabaseUsing, DatabaseColumn(1)]
        public int gameidx { get; set; }

        [DatabaseColumn(3), LitJson.JsonAttrib(Name="bet_start_date")]
        public DateTime bet_start_date { get; set; }

        [LitJson.JsonAttrib(Name="pay_time")]
        public DateTime pay_time { get; set; }

        [DatabaseColumn(4)]
        public DateTime show_start_date { get; set; }

        [LitJson.JsonAttrib(Name="MatchResult")]
        public BettingFlag MatchResult { get; set; }

        [LitJson.JsonAttrib(Name="match_time")]
        public DateTime match_time { get; set; }

        [LitJson.JsonAttrib(Name="count_1"), DatabaseColumn(15)]
        public int count_1 { get; set; }

        [DatabaseColumn(25), LitJson.JsonAttrib(Name="count_2")]
        public int count_2 { get; set; }

        /// <summary>
        /// A match counts as finished once MatchResult holds anything other than NotSet.
        /// </summary>
        public bool IsFinished
        {
            get
            {
                return (this.MatchResult != BettingFlag.NotSet);
            }
        }

        /// <summary>
        /// Both gameidx and MatchSeq must be nonzero; a freshly constructed match is therefore
        /// invalid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return ((this.gameidx != 0) && (this.MatchSeq != 0));
            }
        }

        [DatabaseColumn(10)]
        public long MemberIdx_1
        {
            get
            {
                return this.Player1.MemberIdx;
            }
            set
            {
                this.Player1.MemberIdx = value;
            }
        }

        [DatabaseColumn(13)]
        public string NationID_1
        {
            get
            {
                return this.Player1.Country;
            }
            set
            {
                this.Player1.Country = value;
            }
        }

        [DatabaseColumn(23)]
        public string NationID_2
        {
            get
            {
                return this.Player2.Country;
            }
            set
            {
                this.Player2.Country = value;
            }
        }
        /// <summary>
        /// Assigning null is allowed; the next read then creates a fresh, empty profile.
        /// </summary>
        [LitJson.JsonAttrib(Name="Player1")]
        public TournamentUserProfile Player1
        {
            get
            {
                if (this.player1 == null)
                {
                    this.player1 = new TournamentUserProfile();
                }
                return this.player1;
            }
            set
            {
                this.player1 = value;
            }
        }
        [LitJson.JsonAttrib(Name="Player2")]
        public TournamentUserProfile Player2
        {
            get
            {
                if (this.player2 == null)
                {
                    this.player2 = new TournamentUserProfile();
                }
                return this.player2;
            }
            set
            {
                this.player2 = value;
            }
        }

        [DatabaseColumn(14)]
        public string profile_img_url_1
        {
            get
            {
                return this.Player1.ProfileImageUrl;
            }
            set
            {
                this.Player1.ProfileImageUrl = value;
            }
        }

        [DatabaseColumn(24)]
        public string profile_img_url_2
        {
            get
            {
                return this.Player2.ProfileImageUrl;
            }
            set
            {
                this.Player2.ProfileImageUrl = value;
            }
        }

        [DatabaseColumn(11)]
        public string name_1
        {
            get
            {
                return this.Player1.UserName;
            }
            set
            {
                this.Player1.UserName = value;
            }
        }

        [DatabaseColumn(21)]
        public string name_2
        {
            get
            {
                return this.Player2.UserName;
            }
            set
            {
                this.Player2.UserName = value;
            }
        }

        /// <summary>
        /// Score is a long, and the explicit cast keeps only its low 32 bits in an unchecked
        /// context.
        /// </summary>
        [DatabaseColumn(22)]
        public int score_2
        {
            get
            {
                return (int) this.Player2.Score;
            }
            set
            {
                this.Player2.Score = value;
            }
        }

        [DatabaseColumn(12), LitJson.JsonAttrib(Name="score_1")]
        public int score_1
        {
            get
            {
                return (int) this.Player1.Score;
            }
            set
            {
                this.Player1.Score = value;
            }
        }

        /// <summary>
        /// Returns null for any value other than Player1 or Player2, such as Invalid.
        /// </summary>
        public TournamentUserProfile GetUserProfile(PlayerType target)
        {
            switch (target)
            {
                case PlayerType.Player1:
                    return this.Player1;

                case PlayerType.Player2:
                    return this.Player2;
            }
            return null;
        }

        /// <summary>
        /// Maps target to its BettingFlag bit and tests it against MatchResult with a bitwise AND;
        /// any target other than Player1 is tested with Player2's bit.
        /// </summary>
        public bool IsWin(PlayerType target)
        {
            return ((((target == PlayerType.Player1) ? BettingFlag.Player1 : BettingFlag.Player2) & this.MatchResult) != 0);
        }
        public PlayerType GetPlayerType(long memberIdx)
        {
            // A memberIdx of 0 never matches, so a profile whose MemberIdx was never set is not
            // found. Player1 is checked first, so if both sides hold the same id the result is
            // Player1.
            if (memberIdx != 0)
            {
                if (this.MemberIdx_1 == memberIdx)
                {
                    return PlayerType.Player1;
                }
                if (this.MemberIdx_2 == memberIdx)
                {
                    return PlayerType.Player2;
                }
            }
            return PlayerType.Invalid;
        }
    }
}
