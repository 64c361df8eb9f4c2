namespace Evdebex.Mail
{
    /// <summary>
    /// 우편 서브 타입. 데이터 베이스 MAIL_TYPE 테이블 참조
    /// 클라이언트-서버 간의 onpacket 해당으로 틀 변경이 어려움
    /// </summary>
    public class MailSubType
    {
        #region 우편 SUBTYPE의 읽는 타입
        /// <summary>
        /// Unlike most codes here, this one is not readonly, so any code can reassign it at
        /// runtime.
        /// </summary>
        public static short UNKNOWN_TYPE = 0;
        #endregion

        #region 보상 타입
        //System
        public static readonly short REWARD_OF_SYSTEM = 11;                 // 시스템
        public static readonly short REWARD_OF_USER_REVIEW = 12;            // 게임평 리뷰 박스

        #region 이벤트 보상
        public static readonly short REWARD_OF_STAMP_GACHA_MAIL = 13;       // 스탬프 가챠 이벤트 보상(출석 이벤트) //(사용중)
        public static readonly short REWARD_OF_INVITE_FRIEND = 14;          // 친구초대 이벤트 보상 //(사용중)
        public static readonly short REWARD_OF_FRIEND_AP_GIFT = 15;         // 친구 신청 이벤트 보상 //(사용중)
        public static readonly short REWARD_OF_EVENT_COUPON = 16;           // 이벤트 쿠폰 보상 //(사용중)
        public static readonly short REWARD_OF_STAGE_GACHA_MAIL = 17;       // 스테이지 가차 이벤트 보상(스테이지 이벤트) //(미사용)
        public static readonly short REWARD_OF_LOGIN_EVENT = 18;            // 로그인 이벤트 메일 //(사용중)
        public static readonly short REWARD_OF_LOGIN_REWARD = 19;            // 로그인 보상 메일 //(미사용)
        #endregion

        /// <summary>
        /// Numbering is grouped by feature and the gaps are deliberate, so new codes should go into
        /// an unused range rather than shift existing ones.
        /// </summary>
        public static readonly short REWARD_433_PUSH_EVENT = 20;            // 43.3 출시 기념 오픈 이벤트  

        #region 슈퍼리치 업적 보상
        public static readonly short REWARD_SUPER_RICH_HOUSE_REWARD1 = 21;  // 슈퍼리치 조각 합성 업적(자동차 조각) 
        public static readonly short REWARD_SUPER_RICH_HOUSE_REWARD2 = 22;  // 슈퍼리치 조각 합성 업적(왁스 조각) 
        public static readonly short REWARD_SUPER_RICH_HOUSE_REWARD3 = 23;  // 슈퍼리치 조각 합성 업적(명품시계 조각) 
        public static readonly short REWARD_SUPER_RICH_HOUSE_REWARD4 = 24;  // 슈퍼리치 조각 합성 업적(명품 슈트 조각) 
        public static readonly short REWARD_SUPER_RICH_HOUSE_REWARD5 = 25;  // 슈퍼리치 조각 합성 업적(명품 신발 조각) 
        public static readonly short REWARD_SUPER_RICH_HOUSE_REWARD6 = 26;  // 슈퍼리치 조각 합성 업적(명품 모자 세트) 
        public static readonly short REWARD_SUPER_RICH_HOUSE_REWARD7 = 27;  // 슈퍼리치 조각 합성 업적(자산 1,000,000,000) 
        public static readonly short REWARD_LEVELUP_SKILLPOINT = 30;    // 슈퍼리치 레벨업 스킬포인트
        public static readonly short REWARD_SUPER_RICH_HOUSE_CHRIST = 31;   // 슈퍼리치 완성 크리스마스 선물
        #endregion
        
        #region AP 선물

        /// <summary>
        /// 51 and 52 both come from friends, but 51 is the AP gift and 52 is the gift box; keep
        /// them distinct when matching on type.
        /// </summary>
        public static readonly short GIFT_AP_FROM_FRIEND = 51;              // 친구에게 받은 선물

        #endregion

        #region qGift

        public static readonly short GIFT_OF_FROM_FRIEND = 52;          // 친구선물함으로 받은 선물 

        #endregion

        public static readonly short REWARD_OF_EVENTCODE = 53;          // 업데이트로 DB처리 먼저
        public static readonly short REWARD_OF_EMAIL = 54;              // EMAIL로 받은 선물

        public static readonly short REWARD_OF_CAFE_EVENT = 60;         // 네이버 카페 이벤트 배송 메일
        public static readonly short REWARD_OF_PROMOTION = 61;          // 전시회등 프로모션 시 보내는 메일

        public static readonly short REWARD_OF_EVENT_WON = 62;          // WON 건물 지어지면 발송하는 메일        
        public static readonly short REWARD_OF_CHECK_GAME = 63;         // 유저 매치체크 결과를 메일로 보냄
        public static readonly short REWARD_OF_GAME_ERROR = 64;         // 게임 계산식 문제 생겼을 시 보상

        public static readonly short REWARD_OF_GAME_OPERATE_ERROR = 65;    // 운영 계산식 문제 생겼을 시 보상

        public static readonly short REWARD_OF_MISSION_CS = 66;         // 미션 문제가 발생시 보상

        public static readonly short REWARD_OF_SPECIAL = 67;            // 이벤트 / 프로모션
        public static readonly short PRESENT_OF_LUCKY = 68;             // 럭키 아이템 기념 선물
        public static readonly short REWARD_OF_WON = 69;          // wonderful 건물 지어지면 발송하는 메일

        #region 펜싱
        /// <summary>
        /// From here on, several codes are plain static fields rather than readonly or const, so
        /// their values could be overwritten at runtime.
        /// </summary>
        public static short SOCIAL_LEAGUE_REWARD = 101;     //사교클럽 리그 리워드
        public static short DIVISION_LEAGUE_REWARD = 102;   //승급전 리그 리워드
        public static short ACHIEVEMENT_REWARD = 103;       //업적 리워드
        public static short RANKER_WIN_REWARD = 104;        //승리대화 리워드
        #endregion

        public static short COMMON_REWARD = 150; //공용 리워드.

        #region 스파링
        public static short FRIEND_POINT_REWARD = 160;           // 포인트 보상(스파링 승리보상)
        public static short BONUS_POINT_REWARD = 161;            // 보너스 포인트 보상
        #endregion

        // 메일 정책 개선 
        public static short GLOVE_RENTAL_BONUS = 162;            // 글러브 대여 보상
        public static short ARCADE_MISSION_REWARD = 163;         // 아케이드 미션 보상
        public static short LEVEL_UP_REWARD = 164; // 레벨업 보상
        public static short SURVIVAL_REWARD = 165; // 서바이벌 보상
        public static short CRM_ITEM = 166; // CRM
        /// <summary>
        /// Being const, this value is copied into calling code at compile time, so changing it
        /// means rebuilding every assembly that uses it.
        /// </summary>
        public const short AD_MAIL = 167; // AD Mail
                                           // 신규 타입 추가시 스파링제한 테이블 수정
        #region 리비동안 안들어온 유저 리워드메일
        public static short REST_USER_COMEBACK_REWARD = 200;    // 복귀 이벤트 보상(말이 복귀지 게임에 한 번도 접속 안한 사람도 다 된다. 처음이벤트 메일도 제대로 못 방았을텐디...)
        #endregion

        public static short BUY_PACKAGE_ITEM_REWARD = 210;      // 패키지 아이템 구입 시 보상
        public static short BUY_SUBSCRIPTION_ITEM_REWARD = 211; // 정기결제 아이템 구입 시 보상
        #region 2015-09-14 교차 프로모션 기반 턱스물 혜택
        /// <summary>
        /// 교차 프로모션 기반 턱스물 혜택 우편.
        /// </summary>
        public static short CROSS_PROMOTION_REWARD = 212;
        #endregion
        #region 2016.01.15 클랜사교클럽가입신청 실험을 위한 우편.
        public static short REJECT_CLAN_JOIN_REQUEST = 213;     //클랜가입신청 거절 우편
        public static short CLAN_LEAGUE_REWARD = 214;           //클랜대회 랭킹 보상우편
        public static short CLAN_SPIRIT_SEND_REWARD = 215;           //클랜기운 보내기 보상우편
        #endregion
        #region 2016.05.24 합성카드 공유 컨덴츠 이벤트 우편,    
        public static short FACEBOOK_SHARD_REWARD = 216;    // 합성 카드 획득 이벤트 보상 
        public static short FACEBOOK_CONNECT_REWARD = 217;    // 본인 계정에
        public static short PHOTOMATCH_FACEBOOK_REWARD = 218;    // 포토매칭 페이스북 공유 보상 우편     
        #endregion
        #region 2016.06.21 도전과제 개선에 따른 중복 보상 방지를 위한 우편
        public static short ARCHIEVE_REWARD = 219;              // 업적 보상 우편
        #endregion
        #region 2016.07.13 슈퍼리치 알림 푸시 조각 카드 발송 보상 우편     
        public static short SUPERRICH_SHARD_REWARD = 220;   // 슈퍼리치 알림 푸시 조각 카드 발송
        #endregion
        #region 2016.07.29 스토리 이벤트 알림 푸시 조각 카드 발송 보상 우편     
        public static short STORY_SHARD_REWARD = 221;   // 스토리 이벤트 알림 푸시 조각 카드 발송
        #endregion
        #region 2016.08.24 클랜 시즌 리그 순위보상
        /// <summary>
        /// The ten clan season codes are consecutive (230 to 239), one per reward tier, so the tier
        /// can be derived as value minus 229.
        /// </summary>
        public static short CLAN_SEASON_REWARD1 = 230;  // 클랜 시즌 리그 순위 보상
        public static short CLAN_SEASON_REWARD2 = 231;  // 클랜 시즌 리그 순위 보상
        public static short CLAN_SEASON_REWARD3 = 232;  // 클랜 시즌 리그 순위 보상
        public static short CLAN_SEASON_REWARD4 = 233;  // 클랜 시즌 리그 순위 보상
        public static short CLAN_SEASON_REWARD5 = 234;  // 클랜 시즌 리그 순위 보상
        public static short CLAN_SEASON_REWARD6 = 235;  // 클랜 시즌 리그 순위 보상
        public static short CLAN_SEASON_REWARD7 = 236;  // 클랜 시즌 리그 순위 보상
        public static short CLAN_SEASON_REWARD8 = 237;  // 클랜 시즌 리그 순위 보상
        public static short CLAN_SEASON_REWARD9 = 238;  // 클랜 시즌 리그 순위 보상
        public static short CLAN_SEASON_REWARD10 = 239; // 클랜 시즌 리그 순위 보상
        #endregion

        #region IAP 선물
        public static short GRANDOPEN_NEWUSER_REWARD = 250;     // 그랜드 오픈 신규유저 보상
        public static readonly short FIRST_PURCHASE_REWARD = 251;   // 첫 결제 보상
        public static readonly short EVENT_NORMAL_REWARD = 253;     // 이벤트중 기간 내 일일 보상
        public static readonly short EVENT_COMPLETE_REWARD = 254;   // 이벤트 완료 보상
        #endregion

        #region 관리자 발송 시스템 메시지 전용
        public static readonly short ADMIN_SYS_MSG = 300; // 관리자 발송 시스템 메시지
        #endregion

        /// <summary>
        /// Codes 310 to 313 belong to the knockout mode tables in this codebase.
        /// </summary>
        public static short KNOCKOUT_RANKING_REWARD = 310;      // 랭킹 보상
        public static short KNOCKOUT_OP_REWARD = 311;           // 일정 스테이지마다 보상 
        public static short KNOCKOUT_SHOP_PURCHASE = 312;       // 상품 보상
        public static short KNOCKOUT_RANKER_GIFT = 313;         // 노크아웃 저격 보상

        public static short FIRST_BIRTH_RANKER_GIFT = 400;      //첫날 기념일 1등 보상
        #endregion
    }
}
