using MaldivesUnity.LitJson;
using Evdebex.Database;
using Evdebex.NewReplay;
using Evdebex.Xml;
using System;
using System.Xml.Serialization;

namespace Evdebex.KnockOutGame
{
    /// <summary>
    /// 노크아웃 플레이어 정보
    /// </summary>
    [DatabaseResult]
    public class KnockOutPlayerInfo
    {
        /// <summary>
        /// 노크아웃 주차 번호
        /// </summary>
        [DatabaseColumn(1)]
        public int week_idx { get; set; }

        /// <summary>
        /// 유저 like 수
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "like_value")]
        public int like_value { get; set; }

        /// <summary>
        /// 노크아웃 마지막 플레이 날짜
        /// </summary>
        [DatabaseColumn(3)]
        public DateTime last_played_date { get; set; }

        /// <summary>
        /// 현재 진행중인이 게임
        /// </summary>
        [DatabaseColumn(4)]
        [JsonAttrib(Name = "current_opidx")]
        public int current_opidx { get; set; }

        /// <summary>
        /// 현재 선수
        /// </summary>
        [DatabaseColumn(5)]
        [JsonAttrib(Name = "current_character_id")]
        public int current_character_id { get; set; }
    }

    /// <summary>
    /// 캐릭터 데이터
    /// </summary>
    [DatabaseResult]
    public class KnockOutGameInfo
    {
        /// <summary>
        /// 선수 ID
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "character_id")]
        public int character_id { get; set; }

        /// <summary>
        /// 선수 DP
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "current_dp")]
        public int current_dp { get; set; }

        /// <summary>
        /// 선수 RP
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "current_rp")]
        public int current_rp { get; set; }
    }
    /// <summary>
    /// 노크아웃 랭커 정보
    /// </summary>
    [DatabaseResult]
    public class KnockOutRankerInfo
    {
        /// <summary>
        /// 멤버 ID
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "member_idx")]
        public long member_idx { get; set; }

        /// <summary>
        /// 노크아웃 랭커 갯수
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "knockout_ranker_cnt")]
        public int knockout_ranker_cnt { get; set; }

        /// <summary>
        /// 자신에게 보낸 "클랑회" 카운트
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "like_cnt")]
        public int like_cnt { get; set; }
    }
    /// <summary>
    /// 노크아웃 랭킹 정보
    /// </summary>
    [DatabaseResult]
    public class KnockOutRankingInfo
    {
        /// <summary>
        /// 오늘 순위
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "TODAY_RANK")]
        public int TODAY_RANK { get; set; }

        /// <summary>
        /// 캐릭터 DB 인덱스
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "MEMBER_IDX")]
        public long MEMBER_IDX { get; set; }

        /// <summary>
        /// 총합 점수
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "SCORE")]
        public int SCORE { get; set; }

        /// <summary>
        /// 캐릭터 닉네임
        /// </summary>
        [DatabaseColumn(4)]
        [JsonAttrib(Name = "NAME")]
        public string NAME { get; set; }

        /// <summary>
        /// 국가별 CODE
        /// </summary>
        [DatabaseColumn(5)]
        [JsonAttrib(Name = "NATION_ID")]
        public string NATION_ID { get; set; }

        /// <summary>
        /// 1~100 계산용
        /// </summary>
        [DatabaseColumn(6)]
        [JsonAttrib(Name = "TOTAL")]
        public int TOTALCOUNT { get; set; }
    }

    /// <summary>
    /// 랭킹 리스트에서 내 정보
    /// </summary>
    [DatabaseResult]
    public class KnockOutMyRankingInfo
    {
        /// <summary>
        /// 오늘 순위
        /// </summary>
        [DatabaseColumn(1)]
        [JsonAttrib(Name = "TODAY_RANK")]
        public int TODAY_RANK { get; set; }

        /// <summary>
        /// 1~100순위 제한용
        /// </summary>
        [DatabaseColumn(2)]
        [JsonAttrib(Name = "TOTAL")]
        public int TOTALCOUNT { get; set; }

        /// <summary>
        /// 총합 점수
        /// </summary>
        [DatabaseColumn(3)]
        [JsonAttrib(Name = "SCORE")]
        public int SCORE { get; set; }
    }

    /// <summary>
    /// 유저의 랭커 기록 카운트
    /// </summary>
    [DatabaseResult]
    public class KnockOutRankerCntInfo
    {
        /// <summary>
        /// 멤버 인덱스
        /// </summary>
        [DatabaseColumn(1)]
        public long MEMBER_IDX { get; set; }

        /// <summary>
        /// 랭커 카운트
        /// </summary>
        [DatabaseColumn(2)]
        public int KNOCKOUT_RANKER_CNT { get; set; }

        /// <summary>
        /// 좋아요
        /// </summary>
        [DatabaseColumn(3)]
        public int LIKE_CNT { get; set; }
    }

    /// <summary>
    /// 노크아웃 사용자 경기기록
    /// </summary>
    public class KnockOutMatchAnalytics
    {
        /// <summary>
        /// 승자
        /// </summary>
        [JsonAttrib(Name = "WINNER")]
        public MatchRound.eWinnerType Winner { get; set; }

        /// <summary>
        /// 걸린 시간
        /// </summary>
        [JsonAttrib(Name = "PLAYED_ROUND_TIME")]
        public int PlayedRoundTime { get; set; }

        /// <summary>
        /// 상대방 MEMBER_IDX
        /// </summary>
        [JsonAttrib(Name = "ENEMY_MEMBER_IDX")]
        public long EnemyMemberIdx { get; set; }

        /// <summary>
        /// 전투 후 플레이어 DP
        /// </summary>
        [JsonAttrib(Name = "PLAYER_CURRENT_DP")]
        public int PLAYER_CURRENT_DP { get; set; }

        /// <summary>
        /// 전투 후 플레이어 Rp
        /// </summary>
        [JsonAttrib(Name = "PLAYER_CURRENT_RP")]
        public int PLAYER_CURRENT_RP { get; set; }

        /// <summary>
        /// 플레이어 메가훅 사용횟수
        /// </summary>
        [JsonAttrib(Name = "PLAYER_MEGA_COUNT")]
        public int PLAYER_MEGA_COUNT { get; set; }

        /// <summary>
        /// 리플레이 데이터
        /// </summary>
        [JsonAttrib(Name = "NEW_REPLAY_DATA")]
        public NewReplayData NewReplayData { get; set; }

        /// <summary>
        /// 전투 후 상대방 DP
        /// </summary>
        [JsonAttrib(Name = "ENEMY_CURRENT_DP")]
        public int ENEMY_CURRENT_DP { get; set; }

        /// <summary>
        /// 전투 후 상대방 Rp
        /// </summary>
        [JsonAttrib(Name = "ENEMY_CURRENT_RP")]
        public int ENEMY_CURRENT_RP { get; set; }
    }
}
