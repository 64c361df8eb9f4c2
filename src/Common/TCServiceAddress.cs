namespace Evdebex.Common {
	/// <summary>
	/// Static catalogue of server endpoint paths relative to a base address. Most are const, so
	/// their values are compiled into every calling assembly; after editing a path, rebuild the
	/// callers or they keep sending the old one. Several entries share one path, so renaming one
	/// constant does not move the others.
	/// </summary>
	public class TCServiceAddress
	{
		#region Common

		/// <summary>
		/// Paths carry no leading slash, so they are appended as relative paths to a base address
		/// held elsewhere.
		/// </summary>
		public const string url_requestResourcesInfo = "Public/RequestResourcesInfo";
		
		/// <summary>
		/// The mail list and the friend-point mail list are separate endpoints. Each one has its
		/// own unread-count call below.
		/// </summary>
		public const string url_requestDownloadMailList = "Mail/DownloadMailList";

		public const string url_requestDownloadFriendPointMailList = "Mail/DownloadFriendPointMailList";

		public const string url_requestReadMail = "Mail/ReadMail";

		public const string url_requestDeleteMail = "Mail/DeleteMail";

		/// <summary>
		/// Uses the Mail controller, though the constant's prefix says read rather than request.
		/// </summary>
		public const string url_readGearSelectMail = "Mail/GearSelectMail";

		public const string url_requestGetUnreadMailCount = "Mail/GetUnreadMailCount";
		public const string url_requestGetUnreadFriendPointMailCount = "Mail/GetUnreadFriendPointMailCount";

		/// <summary>
		/// The only endpoint under the R3 controller, so it changes independently of the GameAuth
		/// group.
		/// </summary>
		public const string url_VersionChecker_CheckGameVersion = "R3/CheckGameVersion";

		public const string url_requestChannellingImmigration = "GameAuth/ChannellingImmigration";

		/// <summary>
		/// Unlike most of this class, these are static readonly rather than const. They are read at
		/// run time, so a changed value reaches callers without recompiling them. They also cannot
		/// be used where a compile-time constant is required, such as case labels or attribute
		/// arguments.
		/// </summary>
		public static class Auth
		{
			public static readonly string requestLogin = "GameAuth/Login";
			public static readonly string requestLogout = "GameAuth/Logout";

			public static readonly string requestLink = "GameAuth/SetPlatformLink";
			public static readonly string requestWithdraw = "GameAuth/Withdraw";
			public static readonly string requestCancelWithdraw = "GameAuth/CancelWithdraw";

			/// <summary>
			/// Sits next to Login in the GameAuth controller, separate from the session update and
			/// immigration calls kept as constants outside this class.
			/// </summary>
			public static readonly string requestXignCodeSeed = "GameAuth/RequestXignCodeSeed";
		}

		/// <summary>
		/// Kept outside the Auth class as a const, though it shares Auth's GameAuth controller.
		/// </summary>
		public const string url_requestUpdateSession = "GameAuth/UpdateSession";

		public const string url_requestDownloadUserData = "UserData/DownloadUserData";

		public const string url_requestDownloadGameCustomData = "GameCustomData/DownloadGameCustomData";

		public const string url_requestDownloadUserCustomData = "UserCustomData/DownloadUserCustomData";

        public const string url_requestDownloadPartyMemberList = "UserParty/DownloadPartyMemberList";

		public const string url_requestChangeUserName = "UserData/ChangeUserName";

		public const string url_requestChangeGameFriendGiftAllow = "UserData/ChangeGameFriendGiftAllow";
		
		public const string url_requestChangeMoney = "UserData/ChangeMoney";

		public const string url_requestChangeAp = "UserData/ChangeAp";

		/// <summary>
		/// The 2 suffix names a second, separate server action, not an alias; the two paths differ.
		/// </summary>
		public const string url_requestChangePublicData = "UserData/ChangePublicData";
		public const string url_requestChangePublicData2 = "UserData/ChangePublicData2";

		public const string url_requestChangeUserCustomData = "UserCustomData/ChangeUserCustomData";

		public const string url_requestChangeTimezone = "UserData/ChangeTimezone";

        public const string url_requestChangePartyMemberState = "UserParty/ChangePartyMemberState";

        /// <summary>
        /// The server action name ends in ByTag, which is shorter than the constant's name. Search
        /// by the string value when tracing server logs.
        /// </summary>
        public const string url_requestChangePartyMemberStateByCocoTag = "UserParty/ChangePartyMemberStateByTag";


		public const string url_requestChangeNotificationAllow = "UserData/ChangeNotificationAllow";

		/// <summary>
		/// Billing calls share the Bill controller. Purchase cancel is its own request, not a flag
		/// on PurchaseIab.
		/// </summary>
		public const string url_requestPurchasable = "Bill/RequestPurchasable";

		public const string url_requestPurchaseIab = "Bill/PurchaseIab";

		public const string url_requestPurchaseCancel = "Bill/RequestPurchaseCancel";

        public const string url_requestOpenReview = "UserData/OpenReview";

        /// <summary>
        /// 유저 경험치 상승. IAA때문에 구조 변경됨
        /// </summary>
        public const string url_requestChangeUserExp = "UserLevel/UpdateUserLevel";

		//Gachapon
		public const string url_requestDownloadGachaInfo = "Gachapon/DownloadGachaInfo";

		public const string url_requestDownloadGachaInfoByIdx = "Gachapon/DownloadGachaInfoByIdx";

		public const string url_requestBuyGachaItem = "Gachapon/BuyGachaItem";

		public const string url_requestDownloadGachaTicketHoldings = "Gachapon/UserTicketHoldings";

		//Rank
		public const string url_requestDownloadWeeklyScoreRank = "WeeklyScoreRank/DownloadWeeklyScoreRank";

		/// <summary>
		/// Weekly rank has one download call and one change call, both on the same controller.
		/// </summary>
		public const string url_requestChangeWeeklyScoreRank = "WeeklyScoreRank/ChangeWeeklyScoreRank";

		public const string url_requestDownloadChapterScoreBoard = "ScoreBoard/DownloadChapterScoreBoard";

		public const string url_requestDownloadStageProgressBoard = "ScoreBoard/DownloadStageProgressBoard";

		public const string url_requestDownloadFriendStageScoreBoard = "ScoreBoard/DownloadFriendStageScoreBoard";

		public const string url_requestChangeScoreBoard = "ScoreBoard/ChangeScoreBoard";


		/// <summary>
		/// Stamp event data and attendance are separate calls. Attendance goes to Stamp/Attend.
		/// </summary>
		public const string url_requestStampEventData = "Stamp/Event";
		public const string url_requestStampAttendReward = "Stamp/Attend";

        // Coupon
		public const string url_requestSendCouponCode = "Coupon/UseCoupon";

		public const string url_requestChangeUserIntroduction = "UserData/ChangeUserIntro";

		public const string url_requestDownloadBillGoodsInfo = "Bill/DownloadBillGoodsInformation";

		/// <summary>
		/// The server action spells Gameitem in lower case here, unlike the constant name.
		/// </summary>
		public const string url_requestDeleteExpiredItems = "GameItem/DeleteExpiredGameitem";

        public const string url_requestChangeUserProfileVisible = "UserData/ChangeUserProfileVisible";

		public const string url_requestPlayedUserData = "UserData/PlayedUserData";
		#endregion

		#region [Match]
        //1인플레이
        public const string url_ArcadeMatchStart = "ArcadeMatch/requestGameStart"; //아케이드 사용자 매치메잉 및 시작
        /// <summary>
        /// Arcade start, result, progress and reward are separate calls on one controller, so a
        /// finished match reports its result apart from any progress update.
        /// </summary>
        public const string url_ArcadeMatchResult = "ArcadeMatch/requestGameResult"; //아케이드 사용자 경기 결과 반영
        public const string url_ArcadeClearProgress = "ArcadeMatch/requestClearProgress"; //아케이드 사용자 진행도 업데이트
        public const string url_ArcadeFriendClearProgress = "ArcadeMatch/requestFriendClearProgress"; //아케이드 사용자 횡스크롤 진행도
		public const string url_RequestArcadeReward		  = "ArcadeMatch/RequestArcadeReward"; //아케이드 보상 요청
		
        //챌린저
        public const string url_ChallengerMatchStart = "ChallengerMatch/requestGameStart"; //챌린저 사용자 매치메잉 및 시작
        /// <summary>
        /// Staff mission success is reported to the challenger controller separately from the match
        /// result.
        /// </summary>
        public const string url_ChallengerMatchStaffMission = "ChallengerMatch/requestStaffMission"; //챌린저 사용자 스태프 미션 성공
        public const string url_requestMatchPlayer = "ChallengerMatch/requestMatchPlayer"; //챌린저 사용자 매치 상대 선정
        public const string url_ChallengerMatchResult = "ChallengerMatch/requestGameResult"; //챌린저 사용자 경기 결과 반영

		/// <summary>
		/// BaseMatch is a different controller from the MatchBase one used for break-time and
		/// recovery calls below. The two names are not interchangeable.
		/// </summary>
		public const string url_requestMatchPlayerData = "BaseMatch/requestMatchPlayerData"; //매치 시작전 두명의 플레이어 데이터만 체크한다
		public const string url_requestBaseMatchResult = "BaseMatch/requestGameResult"; //우열제(C3/G1/P1) 경기 결과 반영

        //랭커
        public const string url_requestRankerMatchPickPlayer = "RankerMatch/requestPickPlayer"; //랭커 플레이어 매칭전 상대 선정
        public const string url_requestRankerMatchStart = "RankerMatch/requestRankerMatchGameStart"; //랭커 플레이어 매칭 및 게임시작
        public const string url_requestRankerMatchResult = "RankerMatch/requestRankerMatchGameResult"; //랭커 플레이어 경기 결과 반영
		/// <summary>
		/// Same path as url_ChallengerBreakTimeAction and url_RevengeBreakTimeAction. All three
		/// match modes send break-time actions to one server action.
		/// </summary>
		public const string url_requestRankerMatchBreakTimeAction = "MatchBase/RequestBreakTimeAction"; //브레이크 타임 행동 요청( 자동복구 비활성화, 광고 모험 클리어 횟수 감소 )

        //브레이크 타임
        public const string url_requestBreakProtect = "ChallengerMatch/breakProtect"; //Protect 실드 오픈
		/// <summary>
		/// Gold and super protect each have their own break-time path, apart from the plain protect
		/// call above.
		/// </summary>
		public const string url_requestBreakGoldProtect = "ChallengerMatch/breakGoldProtect"; //금빛프로텍트 브레이크 타임 실드 복구
		public const string url_requestBreakSuperProtect = "ChallengerMatch/breakSuperProtect"; //슈퍼프로텍트 브레이크 타임 실드 복구

        //리벤지(리턴매치)
        public const string url_requestRevengePlayer = "RevengeMatch/requestRevengePlayer"; //리벤지 마패 선정
        public const string url_requestRevengeStart = "RevengeMatch/requestGameStart"; //리벤지 게임시작
        public const string url_requestRevengeResult = "RevengeMatch/requestGameResult"; //리벤지 게임결과
        /// <summary>
        /// The constant name says Challenger, but the path is under RevengeMatch.
        /// </summary>
        public const string url_requestChallengerMatchLog = "RevengeMatch/requestMatchLog"; //리벤지 상대방의 매치 전적 조회
		public const string url_requestRevengeCount = "RevengeMatch/requestRevengeCount"; //리벤지 점보트론 갱신 요청
		
		/// <summary>
		/// Shares its path with url_requestRankerMatchBreakTimeAction and
		/// url_RevengeBreakTimeAction. Changing this value alone splits the modes apart.
		/// </summary>
		public const string url_ChallengerBreakTimeAction = "MatchBase/RequestBreakTimeAction";//챌런저 브레이크타임 행동 클라이너트->서버 전송, 서버 행동 응답자료 전송
		/// <summary>
		/// Third constant for the same MatchBase break-time path.
		/// </summary>
		public const string url_RevengeBreakTimeAction = "MatchBase/RequestBreakTimeAction"; // 리벤지(리턴매치) 브레이크타임 행동 요청


		/// <summary>
		/// 다운 복구 기능 요청 (챌린저,루키,리베지,매치류 사용가능)
		/// </summary>
		public const string url_DownRecoveryAction = "MatchBase/requestDownRecovery";
		
		/// <summary>
		/// 하프타임 게임 AD 요청
		/// </summary>
		public const string url_requestAdWinSave = "MatchBase/requestAdWinSave";

		/// <summary>
		/// Belongs with the other shared MatchBase calls, not with any single match mode.
		/// </summary>
		public const string url_requestRetryWinningBonus = "MatchBase/RequestRetryWinningBonus";


		/// <summary>
		/// 일반매치로그(태국방식)
		/// </summary>
		public const string url_getMatchLog = "MatchBase/GetMatchLog";

		/// <summary>
		/// 디비전 랭킹 상대 프로필 조회 태국방식
		/// </summary>
		public const string url_getDivisionRankingProfileData = "MatchBase/GetDivisionRankingProfileData";

		/// <summary>
		/// 소셜 플레이어의 매치 시작전 상대를 선정한다
		/// </summary>
		public const string url_requestSocialMatchPickPlayer = "SocialMatch/requestPickPlayer";

		/// <summary>
		/// 소셜 플레이 매칭 시작
		/// </summary>
		public const string url_requestSocialMatchStart = "SocialMatch/requestMatchStart";

		/// <summary>
		/// Social match result is a separate path from the pick and start calls above.
		/// </summary>
		public const string url_requestSocialMatchResult = "SocialMatch/requestMatchGameResult";

		#endregion

		#region [Game]
		/// <summary>
		/// ServerVersion, AvailableClientVersion, LobbyId 이외에 Game관련 정보 받기
		/// </summary>
		public const string url_requestGameData = "Game/requestGameData";
        /// <summary>
        /// The Game controller entries below mix PascalCase and camelCase action names. Keep each
        /// value exactly as it is.
        /// </summary>
        public const string url_requestUpdateProfileUrl = "Game/UpdateProfileUrl";
        public const string url_requestGameEvent = "Game/RequestGameEvent";
        #endregion

        #region [Coach]
        /// <summary>
        /// The Coach region's paths live under the Training controller, not a Coach controller.
        /// </summary>
        public const string url_requestCoachList = "Training/requestCoaches";
        public const string url_requestFindCoach = "Training/requestFindCoach";
        public const string url_requestEmployCoach = "Training/requestEmployCoach";//코치 영입
        public const string url_requestDownloadCoachTable = "Training/DownloadCoachTable";


        /// <summary>
        /// The constant says training, but the server action is coach level-up.
        /// </summary>
        public const string url_requestTrainingCoach = "Training/requestCoachLevelUp";

        /// <summary>
        /// The constant says training start, but the server action is requestWorkStart.
        /// </summary>
        public const string url_requestTrainingStart = "Training/requestWorkStart";

        /// <summary>
        /// The only work-completion path here without the Obsolete attribute.
        /// </summary>
        public const string url_requestWorkImmediateDone = "Training/requestWorkImmediateDone";
        /// <summary>
        /// Any reference to the members marked Obsolete produces a compiler warning.
        /// </summary>
        [System.Obsolete("사용하지 않음. 정리 예정")]
        public const string url_requestWorkDone = "Training/requestWorkDone";
        [System.Obsolete("사용하지 않음. 정리 예정")]
        public const string url_requestWorkRelease = "Training/requestWorkRelease";
        [System.Obsolete("사용하지 않음. 정리 예정")]
        public const string url_requestWorkCancel = "Training/requestWorkCancel";

        /// <summary>
        /// The constant name spells Stus, but the server action is requestStatStatus.
        /// </summary>
        public const string url_requestStatStus = "Training/requestStatStatus";//코치 스텟 상태 전송(GAS)
		public const string url_requestStatUpgrade = "Training/requestStatUpgrade";//코치 스텟 업그레이드(GAS)
		/// <summary>
		/// Coach hiring has two paths: requestEmployCoach above, and this star-based one.
		/// </summary>
		public const string url_requestEmployCoachByStar = "Training/requestEmployCoachByStar"; //코치 영입(GAS)
		public const string url_requestStatPurchase = "Training/requestStatPurchase";// 스텟 구매(GAS)

        public const string url_requestPurchaseSkill = "Skill/requestPurchaseSkill";//인벤토리 구매
        public const string url_requestPurchaseSkillList = "Skill/requestPurchaseSkillList";//리스트 구매
		/// <summary>
		/// Upgrade flow: start, cancel, complete, release, or finish immediately, each on its own
		/// path.
		/// </summary>
		public const string url_requestStartUpgradeAbility = "Skill/requestStartUpgradeAbility"; //강화 시작
		public const string url_requestCancelUpgradeAbility = "Skill/requestCancelUpgradeAbility"; //강화 시작 취소 OR 돈이 부족할때 시작취소
		public const string url_requestCompleteUpgradeAbility = "Skill/requestCompleteUpgradeAbility"; //강화완료
		/// <summary>
		/// Release is the call for completing an upgrade that has already started, per the note
		/// beside it.
		/// </summary>
		public const string url_requestReleaseUpgradeAbility = "Skill/requestReleaseUpgradeAbility"; //강화 이미 시작된걸 완료할때(기존 완료 통신은 백엔드에서 업그레이드 여부에따라 실패(?)를 리턴했는데 앞으로 이 통신으로 시도해야한다.
        public const string url_requestEquipSkill = "Skill/requestEquipSkill";//스킬 장착 요청
        public const string url_requestUnEquipSkill = "Skill/requestUnEquipSkill";//스킬 장착 해제
        public const string url_requestSkillAllData = "Skill/requestSkillAllData"; //스킬 데이터 전체 보내기
        public const string url_requestPurchaseSlot = "Skill/requestPurchaseSlot"; // 스킬 슬롯 구매
		public const string url_requestUpgradeImmediately = "Skill/requestUpgradeImmediately"; //스킬 강화 즉시 완료
		/// <summary>
		/// Pushes the client's skill upgrade level to the server. This is separate from the
		/// purchase and equip calls.
		/// </summary>
		public const string url_requestUpdateSkillAbility = "Skill/requestUpdateSkillAbility"; //스킬 강화도(레벨) 서버와 동기화
		public const string url_requestChangeSkillPreset = "Skill/RequestChangeSkillPreset";
		public const string url_requestPurchasePreset = "Skill/RequestPurchasePreset";
		public const string url_requestGetSkillSlotList = "Skill/RequestGetSkillSlotList";
		public const string url_requestResetSkill = "Skill/RequestResetSkill";
		
		
		/// <summary>
		/// Equip-all and single equip are distinct server actions.
		/// </summary>
		public const string url_requestItemEquipAll = "GameItem/requestItemEquipAll";

        public const string url_requestItemEquip = "GameItem/requestItemEquip";

        public const string url_requestItemColorUpdate = "GameItem/requestItemColorUpdate";

        /// <summary>
        /// This is the only path in the catalogue that starts with a slash. How it combines with
        /// the base address depends on the joining code elsewhere.
        /// </summary>
        public const string url_requestPurchasedCostumes = "/GameItem/requestPurchaseCostume";

        public const string url_requestGears = "GameItem/requestGears";

        public const string url_requestGearLevelup = "GameItem/requestGearLevelup";

        public const string url_requestGearCombine = "GameItem/requestGearCombine";

        public const string url_requestPurchasedGears = "GameItem/requestPurchasedGears";


        public const string url_requestUpdateGearSlot = "GameItem/requestUpdateGearSlot"; //장비 슬롯 보내기

        public const string url_requestReleaseGearSlot = "GameItem/requestReleaseGearSlot"; //장비 슬롯 빛나는거 다시 햏 감

        /// <summary>
        /// One server action handles both dismantling and selling, per the note beside it.
        /// </summary>
        public const string url_requestGearSell = "GameItem/requestGearSell";//해체 OR 판매

        public const string url_requestGearDonate = "GameItem/requestGearDonate";

        public const string url_requestChangeGearOption = "GameItem/requestChangeGearOption"; // 재능 변경

        public const string url_requestChangeGearNotMaterial = "GameItem/requestChangeGearNotMaterial"; // 미사용 아이템 인지 확인


        //GAS(Gameitem accounting system) 각각의 게임 아이템.
        public const string url_requestDownloadAllInventory = "GameItem/DownloadAllInventory"; //모든 인벤토리 데이터 저장후 반환 GAS
		public const string url_requestDownloadGameiteminfos = "Gameitem/DownloadGameitemInfo";
		public const string url_requestDownloadGameshopProductList = "Gameitem/DownloadGameshopProduct";
		public const string url_requestDownloadUserInventory= "Gameitem/DownloadUserInventory";
		public const string url_requestPurchaseGameShopProduct = "Gameitem/PurchaseGameshopProduct";
		public const string url_requestConsumeGameitem = "Gameitem/ConsumeGameitem";
		public const string url_requestConsumeClanitem = "Gameitem/ConsumeClanitem";
        /// <summary>
        /// Gold-for-cash exchange goes through the item controller, not Bill.
        /// </summary>
        public const string url_requestExchangeGoldByCash = "Gameitem/ExchangeGoldByCash";

		//inventory
        public const string url_requestPurchaseInventory = "GameItem/PurchaseInventory";
        /// <summary>
        /// Stat reset and glove selection are sold through GameItem, not Shop.
        /// </summary>
        public const string url_purchaseStatReset = "GameItem/PurchaseStatReset";
        public const string url_purchaseGloveSelect = "GameItem/PurchaseGloveSelect";
		public const string url_requestChangeGloveShowID = "GameItem/requestChangeGloveShowID";
		public const string url_requestMainGearSlot = "GameItem/requestMainGearSlot";
		public const string url_requestGearGradeUp = "GameItem/requestGearGradeUp";
		/// <summary>
		/// Dismantle is its own path, apart from requestGearSell.
		/// </summary>
		public const string url_requestDismantleGear = "GameItem/requestDismantleGear";
		
		//프리미엄
		public const string url_requestSelectOmegaSet = "GameItem/requestSelectOmegaSet";
        #endregion

        #region Achievement
        /// <summary>
        /// One-time achievements and repeat achievements use different list and complete actions.
        /// </summary>
        public const string url_requestAchievementRegister = "Achievement/RequestAchievementRegister";//등록
        public const string url_requestAchievementList = "Achievement/RequestAchievementList";//등록될 업적 리스트 요청
        public const string url_requestAchievementComplete = "Achievement/RequestAchievementComplete";
		public const string url_requestRepeatAchievementList = "Achievement/RequestRepeatAchievementList";// 반복 업데이트 업적 리스트 요청
		/// <summary>
		/// The constant order is RepeatAchievementComplete, but the server action reads
		/// CompleteRepeatAchievement.
		/// </summary>
		public const string url_requestRepeatAchievementComplete = "Achievement/RequestCompleteRepeatAchievement"; // 반복 업데이트 업적 완료 요청
		public const string url_requestRepeatAchievementUpdate = "Achievement/RequestUpdateRepeatAchievement"; // 반복 업적 업데이트 요청
		#endregion

		#region Social
		/// <summary>
		/// The Social region mixes the Social and DivisionLeague controllers.
		/// </summary>
		public const string url_requestSendStamina = "Social/RequestSendStamina";
		public const string url_requestSocialLeagueInvite = "Social/RequestLeagueInvite";
		public const string url_requestSocialLeaguePrevReward = "Social/RequestPrevReward";
		public const string url_requestDivisionLeagueRanking = "DivisionLeague/RequestDivisionRanking";
		public const string url_requestDivisionTopRanking = "DivisionLeague/RequestDivisionTopRanking";

		/// <summary>
		/// DivisionLeague/RequestPrevReward has the same action name as Social/RequestPrevReward
		/// but a different controller, so the two are distinct paths.
		/// </summary>
		public const string url_requestDivisionLeaguePrevReward = "DivisionLeague/RequestPrevReward";
		#endregion

		#region User
		/// <summary>
		/// Character creation is a separate call from the GAS data reads below.
		/// </summary>
		public const string url_requestCreateCharacter = "Character/RequestCreateCharacter";//캐릭터 생성
        public const string url_requestCharacterData = "Character/RequestCharacterData";//캐릭터 내용 (GAS)
        public const string url_requestStatData = "Character/RequestStatData";//캐릭터 스텟 (GAS)
        public const string url_requestEquipData = "Character/RequestEquipData";//캐릭터 장비 (GAS)
        public const string url_requestSkillData = "Character/RequestSkillData";//스킬 (GAS)
		public const string url_requestLeagueData = "Character/RequestLeagueData";//캐릭터 프로필 // 캐릭터 리스트 보기 (GAS)
		public const string url_requestLogChangeGlove = "Character/RequestLogChangeGlove";
        /// <summary>
        /// A lowercase action name. Profile change is a different path from
        /// UserData/ChangeUserName.
        /// </summary>
        public const string url_requestChangeUserProfile = "Character/requestChangeUserProfile";
        public const string url_requestValidateNickname = "Character/requestCheckValidateNickname";//닉네임 검사 (GAS)
        public const string url_requestRecommendNickname = "Character/RequestRecommendNickname";//닉네임 기본값(추천 닉네임) (GAS)
		/// <summary>
		/// Glove rental uses its own GloveRental controller, outside Character.
		/// </summary>
		public const string url_requestRentableGloveList = "GloveRental/RequestRentableGloveList"; //캐릭터 스킨 대여 (GAS)
		public const string url_requestGloveRental = "GloveRental/RequestGloveRental"; //캐릭터 스킨 구매	(GAS)
        #endregion User

        #region Profile
        /// <summary>
        /// Profile window data and play record are fetched by separate calls.
        /// </summary>
        public const string url_requestProfile = "Profile/RequestProfile";//캐릭터 프로필 창
        public const string url_requestPlayRecord = "Profile/RequestPlayRecord";
        #endregion Profile


        #region ExtraIncome
        /// <summary>
        /// The next income time and the reward claim are two requests, so the timer can be read
        /// without claiming.
        /// </summary>
        public const string url_requestNextExtraIncomeTime = "ExtraIncome/RequestNextExtraIncomeTime";//추가 수입 요청
		public const string url_requestExtraIncomeReward = "ExtraIncome/RequestExtraIncomeReward";//추가 수입 보상 요청
		#endregion ExtraIncome

		#region test
		/// <summary>
		/// One test path sits under Training. The rest of this group uses the test controller.
		/// </summary>
		public const string url_testTraining = "Training/testTraining";
		public const string url_testDeleteUser = "test/testDeleteUser";
        public const string url_testLevelup = "test/testLevelUp";
        public const string url_testChangeStamina = "test/testChangeStamina";
        public const string url_testDeleteUserRank = "test/testDeleteUserRank";// 랭킹 진척도 테스트
        #endregion

        #region DailyMission
        /// <summary>
        /// Progress update, completion unlock and list fetch are three separate calls.
        /// </summary>
        public const string url_requestUpdateDailyMission = "DailyMission/RequestUpdateDailyMission";//일일 미션 진행도 업데이트
        public const string url_requestCompletedDailyMission = "DailyMission/RequestCompletedDailyMission";//미션 해금
        public const string url_requestGetDailyMission = "DailyMission/RequestGetDailyMission";//리스트 받아오기
        #endregion

        #region Tutorial
        public const string url_requestEndTutorial = "Tutorial/RequestEndTutorial";// 튜토리얼 최초 클리어
        public const string url_requestGetIndicator = "Tutorial/RequestGetIndicator";// 인디케이터 종합 데이터 요청
        /// <summary>
        /// Per the note beside it, the start state is stored on the server so that a forced
        /// shutdown does not leave the indicator unrecorded.
        /// </summary>
        public const string url_requestStartIndicator = "Tutorial/RequestStartIndicator";// 인디케이터 시작 상태 변경 - 서버 저장용 - 강제 종료 방지
        public const string url_requestEndIndicator = "Tutorial/RequestEndIndicator";// 인디케이터 상태 변경
        public const string url_requestSetIndicator = "Tutorial/RequestSetIndicator";// 특수 인디케이터 업데이트 (연속 라운드 진행시 llowMultipleRound = false )
        #endregion

        #region Notification
        public const string url_requestNotifications = "Notification/RequestNotifications"; //앱 로컬 노티피케이션 데이터 받아오기
		public const string url_requestUpdateNotificationAllow = "Notification/RequestUpdateNotificationAllow"; //앱 로컬 노티피케이션 Allow/Disallow변경
		/// <summary>
		/// The constant says AllowAll, but the server action is RequestUpdateNotificationUpdateAll.
		/// </summary>
		public const string url_requestUpdateNotificationAllowAll = "Notification/RequestUpdateNotificationUpdateAll"; //앱 로컬 노티피케이션 Allow/Disallow전체 변경
		
		/// <summary>
		/// The midnight setting has its own path, apart from the general allow toggles.
		/// </summary>
		public const string url_requestUpdateNotificationMidnightAllow = "Notification/RequestUpdateNotificationMidnightAllow"; //한밤중 노티 수신 변경
		#endregion Notification

		#region SystemMessage
		/// <summary>
		/// The FCM message list is separate from the system and game message lists.
		/// </summary>
		public const string url_requestMessageList = "SystemMessage/RequestMessageList"; // GAS FCM 메세지 리스트 요청
		public const string url_requestSystemMessageList = "SystemMessage/RequestSystemMessageList"; // 시스템 메세지 리스트 조회
		public const string url_requestGameMessageList = "SystemMessage/RequestGameMessageList"; // 게임 메세지 리스트 조회
        #endregion SystemMessage

		#region CRM
		/// <summary>
		/// A single path delivers several kinds of control popup, listed in the note beside it.
		/// </summary>
		public const string url_requestCRMShowPopup = "UnexpectedPopup/RequestCRMShowPopup"; //정검, 점검 종료, 강제... 업데이트 등의 CRM 컨트롤 팝업
        #endregion CRM

        #region [해킹로그]
        /// <summary>
        /// Memory cheat logs and the game data download share the CheatLog controller.
        /// </summary>
        public const string url_writeMemoryCheatLog = "CheatLog/WriteMemoryCheat"; //메모리 배수값변경 해킹로그 남김
		public const string url_requestDownloadGameData = "CheatLog/DownloadGameData"; //게임 자체로그 받아짐
		#endregion

        #region [리플레이]
        /// <summary>
        /// Replay data and crack-user reports both go to the Replay controller.
        /// </summary>
        public const string url_requestReplayData = "Replay/RequestReplayData";
        public const string url_reportCrackUser = "Replay/ReportCrackUser";
        #endregion

       #region Clan 클랜 시스템
        /// <summary>
        /// Every clan path in this region is under the Clan controller, including clan war, stamp,
        /// chat and skill calls.
        /// </summary>
        public const string url_getClanRecommendList 		= "Clan/GetClanRecommendList";					// 추천 클랜 리스트 가져오기
		public const string url_getClanLeaderBoard 			= "Clan/GetClanLeaderBoard";					// 클랜 혈원 랭킹 정보 가져오기
		public const string url_getClanLeaderBoardSeason 	= "Clan/GetClanLeaderBoardSeason";				// 클랜 기여순 정보 가져오기
		public const string url_getClanHonor 				= "Clan/GetClanHonor";							// 클랜 등급 정보
		public const string url_getClanJoinReqList 			= "Clan/GetClanJoinReqList";					// 클랜 가입 신청 목록 가져오기
		public const string url_getClanJoinRecvList 		= "Clan/GetClanJoinRecvList";					// 클랜 가입 신청 받은리스트 조회
		/// <summary>
		/// Deletes history from the received join list, which is a separate action from rejecting a
		/// member.
		/// </summary>
		public const string url_deleteClanJoinRecvHistory 	= "Clan/DeleteClanJoinRecvHistory";				// 클랜 가입 신청 받은 리스트 삭제
        public const string url_createClan 					= "Clan/CreateClan";							// 클랜 생성
		public const string url_joinClanMember 				= "Clan/JoinClanMember";						// 클랜에 가입 신청
		/// <summary>
		/// Applicant-side cancel. Accept and reject below are the clan-side counterparts.
		/// </summary>
		public const string url_joinCancelClanMember 		= "Clan/JoinCancelClanMember";					// 클랜 기입 신청 취소
		public const string url_acceptClanMember 			= "Clan/AcceptClanMember";						// 클랜 가입 승인
		public const string url_expelClanMember 			= "Clan/ExpelClanMember";						// 클랜회원 추방
		public const string url_rejectClanMember 			= "Clan/RejectClanMember";						// 클랜에 신청한 회원 가입 거절
		public const string url_leaveClanMember 			= "Clan/LeaveClanMember";						// 클랜에서 탈퇴
		public const string url_getMyClanInfo 				= "Clan/GetMyClanInfo";							// 내 클랜 정보
		public const string url_getClanProfileInfo 			= "Clan/GetClanProfileInfo";					// 다른 클랜 정보
		public const string url_searchClan 					= "Clan/SearchClan";							// 클랜 검색
		public const string url_getClanInventory 			= "Clan/GetClanInventory";						// 클랜 창고
		public const string url_checkClanNameDuplicate 		= "Clan/CheckClanNameDuplicate";				// 클랜 이름 중복 체크
		public const string url_changeClanMemberPosition 	= "Clan/ChangeClanMemberPosition";				// 클랜 혈원 직책 변경함
		public const string url_delegateClanMaster 			= "Clan/DelegateClanMaster";					// 클랜 마스터 권한 위임
		public const string url_changeClanOption 			= "Clan/ChangeClanOption";						// 클랜 옵션 변경
		public const string url_changeSymbolMark 			= "Clan/ChangeSymbolMark";						// 클랜 심볼마크 교체
		public const string url_changeClanName 				= "Clan/ChangeClanName";						// 클랜 이름 변경
		public const string url_updateClanNotice 			= "Clan/UpdateClanNotice";						// 클랜 공지 업데이트
		public const string url_updateClanIntroduction 		= "Clan/UpdateClanIntroduction";				// 클랜 소개글 업데이트
		public const string url_requestClanDailyReward 		= "Clan/RequestClanDailyReward";				// 클랜 보상 메일 요청
        public const string url_requestDonationReward       = "Clan/RequestDonationReward";					// 클랜 기부 보상 요청
		public const string url_donateItem 					= "Clan/DonateItem";							// 클랜 기부 가능 게임 아이템 기부
		public const string url_requestSeasonReward 		= "Clan/RequestSeasonReward";					// 클랜 시즌 보상 요청
		public const string url_requestMatchingClan 		= "Clan/RequestMatchingClan";					// 매칭 클랜 요청
		public const string url_requestMatchingClanByName 	= "Clan/RequestMatchingClanByName";				// 클랜명으로매칭
		public const string url_getClanWarInfo 				= "Clan/GetClanWarInfo";						// 클랜 대전 정보
		public const string url_getClanWarTargetUserInfo 	= "Clan/GetClanWarTargetUserInfo";				// 클랜 대전 타겟 유저 정보
		/// <summary>
		/// The names url_requestGameStart and url_requestGameResult are generic, but these point at
		/// clan war only.
		/// </summary>
		public const string url_requestGameStart 			= "Clan/RequestGameStart";						// 클랜대전 시작
		public const string url_requestGameResult 			= "Clan/RequestGameResult";						// 클랜대전 결과
		public const string url_getDefenceInfo 				= "Clan/GetDefenceInfo";						// 수비 정보 조회
		public const string url_updateDefenceSkillInfo 		= "Clan/UpdateDefenceSkillInfo";				// 수비 스킬 설정 변경
		public const string url_updateDefenceGloveInfo 		= "Clan/UpdateDefenceGloveInfo";				// 수비 유니폼 설정 변경
		public const string url_updateDefenceItemSlot 		= "Clan/UpdateDefenceItemSlot";					// 수비슬롯아이템 설정 변경
		public const string url_requestClanWarEnd 			= "Clan/RequestClanWarEnd";						// 클랜 대전 종료
		public const string url_requestClanPrevReward 		= "Clan/RequestClanPrevReward";					// 클랜 대전 보상 가져오기

		public const string url_getClanLeagueRanking 		= "Clan/GetClanLeagueRanking";					// 클랜리그 랭킹 가져오기
		/// <summary>
		/// Refreshes only the caller's clan ranking. The full league ranking is fetched by the call
		/// above.
		/// </summary>
		public const string url_requestRefreshMyClanRanking	= "Clan/RequestRefreshMyClanRanking";			// 내 클랜 랭킹 갱신

		public const string url_getClanWarStageList 		= "Clan/GetClanWarStageList";					// 클랜 대전 스테이지 목록
		public const string url_requestClanWarLog 			= "Clan/RequestClanWarLog";					//5-6 클랜 대결 로그
		/// <summary>
		/// Cancel and cancel-result lookup are two calls, so the outcome of a cancel is read back
		/// separately.
		/// </summary>
		public const string url_cancelMatching 				= "Clan/CancelMatching";						//매칭 취소
		public const string url_getMatchingCancelResult 	= "Clan/GetMatchingCancelResult";				//매칭 취소 조회
		public const string url_getStageBattleList 			= "Clan/GetStageBattleList";					//전투 참여 내역 조회
		/// <summary>
		/// The constant reads getClanWarResult, separate from url_requestGameResult above.
		/// </summary>
		public const string url_getClanWarResult			= "Clan/GetClanWarResult";						// 클랜대전 결과반영
	
		public const string url_attendClanStamp				= "Clan/AttendClanStamp";						// 클랜스탬프 출석 하기
		public const string url_recvRewardClanStamp			= "Clan/RecvRewardClanStamp";					// 클랜스탬프 보상 받기
		public const string url_sendSpiritGold				= "Clan/SendSpiritGold";						// 혈원을 향한 격려의 한 마디
		
		/// <summary>
		/// Sends to all members at once, as opposed to url_sendSpiritGold for a single member.
		/// </summary>
		public const string url_requestAllSendSpiritGold	= "Clan/RequestAllSendSpiritGold";				// 혈원 전체 한마디 보내기 	
		/// <summary>
		/// Time check and reward claim are split, as in ExtraIncome.
		/// </summary>
		public const string url_requestNextBlackGoldIncomeTime 	= "Clan/RequestNextBlackGoldIncomeTime";	// 혈금 시간 체크	
		public const string url_requestBlackGoldIncomeReward	= "Clan/RequestBlackGoldIncomeReward";		// 혈금 보상 요청

		public const string url_requestSendClanChat 		= "Clan/RequestSendClanChat";					// 클랜 채팅
		public const string url_requestGetClanChatList 		= "Clan/RequestGetClanChatList";				// 클랜 채팅 요청

		/// <summary>
		/// Opening a skill slot, updating it, buying a skill and upgrading it are four distinct
		/// actions.
		/// </summary>
		public const string url_requestOpenClanSkillSlot 	= "Clan/RequestOpenClanSkillSlot"; 				// 클랜 스킬 슬롯 개방
		public const string url_requestUpdateClanSkillSlot 	= "Clan/RequestUpdateClanSkillSlot";			// 클랜 스킬 슬롯 업데이트
		public const string url_requestPurchaseClanSkill 	= "Clan/RequestPurchaseClanSkill";				// 클랜 스킬 구매
		public const string url_requestUpgradeClanSkill 	= "Clan/RequestUpgradeClanSkill";				// 클랜 스킬 업그레이드
		public const string url_requestRefreshClanInfo 		= "Clan/RequestRefreshClanInfo";				// 클랜 정보 갱신

        #endregion
        #region Costume 코코조합
        /// <summary>
        /// A test creation path kept alongside the live costume calls.
        /// </summary>
        public const string url_createCostumeForTest 		= "CostumeSet/CreateCostumeForTest";
		public const string url_requestCostumeSetList 		= "CostumeSet/RequestCostumeSetList";
		public const string url_equipCostumeSet 			= "CostumeSet/EquipCostumeSet";
		/// <summary>
		/// Costume set level-up paid with cash.
		/// </summary>
		public const string url_cashLevelUpCostumeSet		= "CostumeSet/CashLevelUpCostumeSet";
        #endregion

		#region EventLeague(이벤트리그)
		/// <summary>
		/// Season info and progress are separate downloads. Entry start and result come after them.
		/// </summary>
		public const string url_requestEventLeague = "EventLeague/RequestEventLeague"; //이벤트 리그 정보(시즌 기간, 매칭 가능 여부, 레벨 조건 등등)
		public const string url_requestEventLeagueProgress = "EventLeague/RequestEventLeagueProgress"; //이벤트 진행 상황(입장 카드, 스테이지, 챕터 현황)
		/// <summary>
		/// The constant says EnterEventStart, but the server action is requestGameStart under
		/// EventLeague.
		/// </summary>
		public const string url_requestEnterEventStart = "EventLeague/requestGameStart"; //이벤트 리그 입장 요청
		public const string url_requestEnterEventResult = "EventLeague/requestGameResult"; //이벤트 리그 입장 결과 처리
		#endregion

		#region 얼굴, 바디
		/// <summary>
		/// Face info has one list call and one update call.
		/// </summary>
		public const string url_requestFaceInfoList = "FaceInfo/RequestFaceInfoList";
		public const string url_updateFaceInfo = "FaceInfo/UpdateFaceInfo";
		#endregion

		#region Vip
		/// <summary>
		/// VIP equip and achieve are separate actions.
		/// </summary>
		public const string url_requestEquipVip = "Vip/RequestEquipVip"; 
		public const string url_requestAchieveVip = "Vip/RequestAchieveVip"; 
		#endregion

		#region TimeBox
		/// <summary>
		/// Time box flow is info, start, open and buff, each on its own path.
		/// </summary>
		public const string url_requestTimeBoxInfo = "TimeBox/RequestTimeBoxInfo"; 
		public const string url_requestTimeBoxStart = "TimeBox/RequestTimeBoxStart"; 
		public const string url_requestTimeBoxOpen = "TimeBox/RequestTimeBoxOpen"; 
		public const string url_requestTimeBoxBuff = "TimeBox/RequestTimeBoxBuff"; 
		#endregion

		#region gym
		/// <summary>
		/// The class is named in lower case, but its paths use the Gym controller.
		/// </summary>
		public static class gym
		{
			/// <summary>
			/// Names are aligned with tabs in this class. Only the string values matter.
			/// </summary>
			public const string url_requestGymInfo			= "Gym/RequestGymInfo";
			public const string url_requestTraining			= "Gym/RequestTraining";
			public const string url_requestRepairSportingGoods = "Gym/RequestRepairSportingGoods";
			public const string url_requestInstallSportingGoods	= "Gym/RequestInstallSportingGoods";
			public const string url_requestLevelupSportingGoods	= "Gym/RequestLevelupSportingGoods";
			/// <summary>
			/// Slot unlock has a path of its own, apart from equipment install and level-up.
			/// </summary>
			public const string url_requestUnlockSlot		= "Gym/RequestUnlockSlot";
		}
		#endregion

		#region Shop(상점 전용)
		/// <summary>
		/// Shop.RequestShopProductList below holds this same path.
		/// </summary>
		public const string url_requestShopProductList 		= "Shop/RequestShopProductList";
		public const string url_requestPurchaseShopProduct 	= "Shop/RequestPurchaseShopProduct";
		public const string url_requestCrmShopProduct 	= "Shop/RequestCrmShopProduct";
		public const string url_requestPurchaseProfile 	= "Shop/RequestPurchaseProfile";
		/// <summary>
		/// Nested copies of shop paths, for callers that want grouped names.
		/// </summary>
		public static class Shop {
			public const string RequestShopProductList = "Shop/RequestShopProductList";
			/// <summary>
			/// Same string as RequestShopProductList, so a rotation reset is sent to the product
			/// list action.
			/// </summary>
			public const string RequestResetRotationShop = "Shop/RequestShopProductList";
		}
		#endregion

		#region 임직원
		/// <summary>
		/// The constants repeat Request in their names, but each path has it only once.
		/// </summary>
		public static class Staff {
			public const string url_requestRequestStaffInfo = "Staff/RequestStaffInfo";
			public const string url_requestRequestStaffPurchase = "Staff/RequestStaffPurchase";
			public const string url_requestRequestStaffAD = "Staff/RequestStaffAD";
		}
		
		#endregion

		#region 슈퍼리치
		public const string url_requestRequestSuperRichInfo = "SuperRich/RequestSuperRichInfo";
		public const string url_requestRequestSuperRichSlot = "SuperRich/RequestSuperRichSlot";
		/// <summary>
		/// The constant spells the action RequestButSuperRichItem, and the path is sent exactly as
		/// written.
		/// </summary>
		public const string url_requestRequestButSuperRichItem = "SuperRich/RequestButSuperRichItem";
		public const string url_requestRequestEquipSuperRichItem = "SuperRich/RequestEquipSuperRichItem";
		/// <summary>
		/// The path's action name uses the Superrich spelling rather than SuperRich.
		/// </summary>
		public const string url_requestRequestSuperrichReward = "SuperRich/RequestSuperrichReward";
		#endregion

		#region 토너먼트
		/// <summary>
		/// The region is titled tournament, but its paths use the KnockOut controller. A separate
		/// Tournament class follows.
		/// </summary>
		public static class KnockOut {
			public const string url_requestKnockoutPlayerInfo = "KnockOut/RequestKnockoutPlayerInfo";
			public const string url_requestKnockoutWeeklyReward = "KnockOut/RequestKnockoutWeeklyReward";
			public const string url_requestKnockoutToprankerInfo = "KnockOut/RequestKnockoutToprankerInfo";
			public const string url_requestKnockoutRankingInfo = "KnockOut/RequestKnockoutRankingInfo";
			public const string url_requestKnockoutRankerLike = "KnockOut/RequestKnockoutRankerLike";
			public const string url_requestKnockoutShopPurchase = "KnockOut/RequestKnockoutShopPurchase";
			public const string url_requestKnockoutRankerShopPurchase = "KnockOut/RequestKnockoutRankerShopPurchase";
			/// <summary>
			/// The action name is RequestKnockSelectCharacter, without the out.
			/// </summary>
			public const string url_requestKnockSelectCharacter = "KnockOut/RequestKnockSelectCharacter";
			public const string url_requestKnockoutMatchInfo = "KnockOut/RequestKnockoutMatchInfo";
			public const string url_requestKnockoutMatchProfile = "KnockOut/RequestKnockoutMatchProfile";
			public const string url_requestKnockoutMatchStart = "KnockOut/RequestKnockoutMatchStart";
			public const string url_requestKnockoutMatchResult = "KnockOut/RequestKnockoutMatchResult";
			/// <summary>
			/// The DP update is its own call, apart from the match result.
			/// </summary>
			public const string url_requestKnockoutUpdateDP = "KnockOut/RequestKnockoutUpdateDP";
		}

		/// <summary>
		/// Nested class for a challenger path added apart from the url_Challenger constants above.
		/// Same ChallengerMatch controller.
		/// </summary>
		public static class ChallengerMatch
		{
			public const string RequestMissionAdBonus = "ChallengerMatch/RequestMissionAdBonus";
		}
    /// <summary>
    /// Group match info, start, result, recharge and player info. The info action name includes
    /// GroupMatch, unlike the constant.
    /// </summary>
    public static class GroupMatch {
			public const string RequestMatchInfo = "GroupMatch/RequestGroupMatchInfo";
			public const string RequestMatchStart = "GroupMatch/RequestMatchStart";
			public const string RequestMatchResult = "GroupMatch/RequestMatchResult";
			/// <summary>
			/// Recharge is a separate action from the match flow.
			/// </summary>
			public const string RequestRecharge = "GroupMatch/RequestRecharge";
      public const string RequestMatchPlayerInfo = "GroupMatch/RequestMatchPlayerInfo";
    }

    #endregion

    #region EventTicket_이벤트 재화
		/// <summary>
		/// Ticket event paths are under the Event controller.
		/// </summary>
		public static class TicketEvent {
			public const string RequestTicketEventInfo = "Event/RequestTicketEventInfo";
			public const string RequestChangeTicket = "Event/RequestChangeTicket";
		}
		
		#endregion

		#region 프로모터, 대회
		/// <summary>
		/// PromoterMatch enemy info and info use longer server action names than their constants.
		/// </summary>
		public static class PromoterMatch {
			public const string RequestMatchInfo = "PromoterMatch/RequestPromoterMatchInfo"; //정보 요청
			public const string RequestGameStart = "PromoterMatch/RequestGameStart"; //게임 시작
			public const string RequestGameResult = "PromoterMatch/RequestGameResult"; //게임 결과
			public const string RequestEnemyInfo = "PromoterMatch/RequestPromoterMatchEnemyInfo"; //적 정보
			public const string RequestAdBonus = "PromoterMatch/RequestAdBonus"; //광고 보상
		}
		#endregion

        #region 대회
        /// <summary>
        /// Constant names are shortened. For example, RequestReward maps to RequestBettingReward.
        /// </summary>
        public static class Tournament {
            public const string RequestTournamentInfo = "Tournament/RequestTournamentInfo";            //현재 대회 정보
            /// <summary>
            /// The constant is named BettingStatus, but the server action is
            /// RequestTournamentBetInfo.
            /// </summary>
            public const string RequestBettingStatus = "Tournament/RequestTournamentBetInfo";          //대회 참가자 베팅 현황 확인
            public const string RequestBetting = "Tournament/RequestBetting";                           //베팅하기
            public const string RequestReward = "Tournament/RequestBettingReward";                      //보상받기
            public const string RequestMatchInfo = "Tournament/RequestTournamentMatchInfo";		      //전체 매치 정보
            public const string RequestProfile = "Tournament/RequestTournamentProfileInfo";		      //프로필 조회
        }
        #endregion

        #region SNS / Social
        /// <summary>
        /// Nested class for the SocialSystem controller, separate from the Social controller
        /// constants above.
        /// </summary>
        public static class Social {
            /// <summary>
            /// The path spells Recommand, and the server must receive that spelling exactly.
            /// </summary>
            public const string url_requestRecommandList = "SocialSystem/RequestRecommandList";
            public const string url_requestSearchByNickname = "SocialSystem/RequestSearchByNickname";
            public const string url_requestInviteFriend = "SocialSystem/RequestInviteFriend";
            public const string url_requestAcceptInvite = "SocialSystem/RequestAcceptInvite";
            public const string url_requestReleaseFriend = "SocialSystem/RequestReleaseFriend";
            /// <summary>
            /// The only action here without the Request prefix.
            /// </summary>
            public const string url_requestEnterFriend = "SocialSystem/EnterFriend";
            public const string url_requestGetInviteFriendList = "SocialSystem/RequestGetInviteFriendList"; //아직 승인이 안된 초대받은 리스트
            public const string url_requestSendPoint = "SocialSystem/RequestSendPoint"; //선물보내기
            public const string url_requestFriendlyGame = "SocialSystem/RequestFriendlyGame"; //친선전 발송
            /// <summary>
            /// Facebook login link and friend sync are two steps with separate calls.
            /// </summary>
            public const string url_requestRequestLoginFacebook = "SocialSystem/RequestLoginFacebook"; //페북이랑 연동
            public const string url_requestFacebookFriendSync = "SocialSystem/RequestFacebookFriendSync"; //페북프랜드랑 동기화
        }
		#endregion

		#region 메일 삭제
		/// <summary>
		/// Holds the same path as url_requestDeleteMail, so both names reach one server action.
		/// </summary>
		public static class Mail {
			public const string RequestDelete = "Mail/DeleteMail";
		}
        #endregion

    }


}
