using System;

// XLS && DB에서 쓰이고 있다. 함부로 건드리지 말것.
namespace Evdebex.Constants
{
    // 2013-05-24 : 기능명세서 v0.8.0 변경안 4.3.33, 부록B.1
    public enum ConstantsType
    {
        None = 0,

        // 능력치 관련 최대치 처리
        MaxPowerJab = 1,
        MaxPowerHook = 2,
        MaxPowerUppercut = 3,
        MaxResistJab = 4,
        MaxResistHook = 5,
        MaxResistUppercut = 6,
        MaxCombinationJab = 7,
        MaxCombinationHook = 8,
        MaxCombinationUppercut = 9,
        MaxSpeedDownJab = 10,
        MaxSpeedDownHook = 11,
        MaxSpeedDownUppercut = 12,
        MaxCombinationDownJab = 13,
        MaxCombinationDownHook = 14,
        MaxCombinationDownUppercut = 15,
        MaxCriticalJab = 16,
        MaxCriticalHook = 17,
        MaxCriticalUppercut = 18,
        MaxSpeedJab = 19,
        MaxSpeedHook = 20,
        MaxSpeedUppercut = 21,
        MaxHealth = 22,
        MaxRecovery = 23,
        ResetSkillPoint_Cost = 24,        

        // 아케이드 모드 전용 Max 능력치 예외처리
        DefaultLv_Value_PowerJab = 25,
        DefaultLv_Value_PowerHook = 26,
        DefaultLv_Value_PowerUppercut = 27,
        DefaultLv_Value_Health = 28,
        DefaultLv_Value_Recovery = 29,

        // 유저의 레벨업 및 장비창 레벨업 간접 계산시 처리
        ExpressCalculationHD_Power = 30,
        ExpressCalculationHD_Resist = 31,
        ExpressCalculationHD_Combination = 32,
        ExpressCalculationHD_Speed = 33,
        ExpressCalculationHD_Health = 34,
        ExpressCalculationHD_Recovery = 35,

        // 글러브 최대 레벨값
        GloveStatLevelMax_PowerJab = 36,
        GloveStatLevelMax_PowerHook = 37,
        GloveStatLevelMax_PowerUppercut = 38,
        GloveStatLevelMax_ResistJab = 39,
        GloveStatLevelMax_ResistHook = 40,
        GloveStatLevelMax_ResistUppercut = 41,
        GloveStatLevelMax_CombinationJab = 42,
        GloveStatLevelMax_CombinationHook = 43,
        GloveStatLevelMax_CombinationUppercut = 44,
        GloveStatLevelMax_SpeedDownJab = 45,
        GloveStatLevelMax_SpeedDownHook = 46,
        GloveStatLevelMax_SpeedDownUppercut = 47,
        GloveStatLevelMax_CombinationDownJab = 48,
        GloveStatLevelMax_CombinationDownHook = 49,
        GloveStatLevelMax_CombinationDownUppercut = 50,
        GloveStatLevelMax_CriticalJab = 51,
        GloveStatLevelMax_CriticalHook = 52,
        GloveStatLevelMax_CriticalUppercut = 53,
        GloveStatLevelMax_SpeedJab = 54,
        GloveStatLevelMax_SpeedHook = 55,
        GloveStatLevelMax_SpeedUppercut = 56,
        GloveStatLevelMax_Health = 57,
        GloveStatLevelMax_Recovery = 58,

        // Npc Health
        TutorialNpc_Health_23000 = 59,
        TutorialNpc_Health_23001 = 60,
        TutorialNpc_Health_23002 = 61,
        TutorialNpc_Health_23003 = 62,

        // Game Result
        ComboCount_Damage_Jab = 63,        
        ComboCount_Damage_Hook = 64,
        ComboCount_Damage_Uppercut = 65,

        // 서버용 값
        SequenceStartValue = 66,

        // 로그아웃후 일정시간 동안의 체크 (분단위)
        LogoutCheckMins = 67,

        // 체육관 도전매치 요구 스태미너
        ChallengeMatchRequireAp = 68,

        // 체육관 복수매치 요구 스태미너
        RevengeMatchRequireAp = 69,

        // 우승 서포트 상대 찾기 비용
        ClassLeagueSearchCost = 70,

        // 유저의 레벨의 max
        MaxLevel = 71,
        // 유저의 골드 max
        MaxGold = 72,
        // 유저의 스타 max
        MaxStar = 73,
        // 유저의 골드 initialValue
        InitialGold = 74,
        // 유저의 스타 initialValue
        InitialStar = 75,
        // 유저의 tp initialValue
        initialTP = 76,
        // 유저의 tp 가감 구간
        DefaultRateOfCritical = 77,
        DefaultRateOfJabBlockbreak = 78,
        DefaultRateOfHookBlockbreak = 79,
        DefaultRateOfUppercutBlockbreak = 80,
        BlockbreakHandler = 81,
        BlockbreakResistHandler = 82,
        immediatelySkillOffPrice = 83,

        // 패배가이드배지제거가 될 레벨
        LoseGuideDeleteLevel = 84,

        // 시스템 메시지 제공 기간 (분) (아이콘 프레임)
        SystemMessageExpireSecs = 85,

        //시스템 메시지 제공 기간 (분) (안없어지는 프레임)
        SystemMessageLastExpireSecs = 86,

        //출첵하이라이트 노출조건 변경 2013.09.03 (#15470)
        AttendBoxHighlight_Case1 = 87,
        AttendBoxHighlight_Case2 = 88,

		// 적정 상대 찾기 비율
		OpponentStatCompareRate = 89,

        // 튜토리얼시 게스트 유저의 보상 지급이 됨을 알림(7일 경과한 스닙 Id 부터 지급) (#15593)
        NotifyGuestUserByTutorialId = 90,

        // 라운드 횟수(홀수z)
        RoundCount = 91,
        // 라운드 개별 시간(초)
        RoundTime = 92,
        // 초코바 사용 연타 회복량
        ChocolateBarDPRecoveryRate = 93,
        ChocolateBarHPRecoveryRate = 94,
        InjuryRecoveryRate = 95,
        

        // 분노게이지 연타량
        RageRecoveryValue = 96,
        ClinchSuccessBaseDpRecoverRate = 97,
        [Obsolete("제거된 기능입니다. #14201")]
        ClinchButtonOccurConditionOneDamageRate = 98,
        CheckDownRecoveryCash = 99,

        // 다운회복 버튼 터치했을때 회복되는 게이지 계산
        DownRecoveryMoneyValue = 100,
        ImmediatelyDownRecoveryMaxCount = 101,
        DownRecoveryAddHpRatio = 102,

        // 다운회복 버튼을 클릭할 때마다 획득할 수 있는 포인트(#16469 변경. 69~75)
        NeedForDownRecoveryPoint = 103,
        DownRecoveryDeductionValue = 104,

        // #17986
        ChocobarItemId = 105,
        RageItemId = 106,

        // 에너지바를 사용할 때 상대 캐릭터의 히트딜레이에 보정해 주는 비율 값 (1f = 100%)
        GroggyBulletTime = 107,        
        GroggyCameraZoomFov = 108,
        GroggyJabHitDelayRatio = 109,
        GroggyHookHitDelayRatio = 110,
        GroggyUppercutHitDelayRatio = 111,

        // 에너지바를 사용할 때 본인 캐릭터에만 보정해 주는 값 (보정되는 값이 적용되므로 보정 후 800을 기준으로 계산해야됨)
        GroggyAttackerJabCombinationAddLv = 112,
        GroggyAttackerHookCombinationAddLv = 113,
        GroggyAttackerUppercutCombinationAddLv = 114,

        // 에너지바를 사용할 때 본인 스피드 보정 값 (초당 1 기준으로 800에 적용해 계산한 값)
        GroggyAttackerJabSpeedAddLv = 115,
        GroggyAttackerHookSpeedAddLv = 116,
        GroggyAttackerUppercutSpeedAddLv = 117,

        // 죽음의 타격 적중시 상대에게 가하는 데미지 보정 값
        GroggyAttackerJabDamageRatio = 118,
        GroggyAttackerHookDamageRatio = 119,
        GroggyAttackerUppercutDamageRatio = 120,

        // 죽음의 타격 적중성공시 본인 분노게이지 보정값
        GroggyAttackerRageRatio = 121,

        // 죽음의 타격 적중성공시 상대 분노게이지 보정값
        GroggyBehitterRageRatio = 122,

        // 스턴이 걸렸을 때, 연속으로 적용되지 않도록 하기 위한 유예 시간 (초단위)
        RepeatGroggyDecreaseTime = 123,

        // 라운드 승리계산시 필요한 상수들 다운로드 - HOME-16549
        DamageToOtherCharacterHandler = 124,
        CounterAttackDamageHandler = 125,
        CounterScoreHandler = 126,
        ComboAttackDamageHandler = 127,
        ComboScoreHandler = 128,
        WinTimeHandler = 129,
        WinTimeAdjustmentHandler = 130,
        WinTimeDecelerationHandler = 131,
        WinTimeMinScoreGuaranteeHandler = 132,
        PlayerRemainHPHandler = 133,
        RemainHPAdjustmentHandler = 134,
        CounterDamageManagementLevelHandler = 135,
        ComboDamageManagementLevelHandler = 136,
        ComboDamageManagementLevelAdjustmentHandler = 137,
        MegaPunchHandler = 138,
        KoProphecyHandler = 139,
        GainInitiativeHandler = 140,
        GroggyScoreHandler = 141,
        CriticalSuccessRateHandler = 142,
        CriticalSuccessRateAdjustmentHandler = 143,
        UseConditionGoldHandler = 144,
        GameResultMaxGoldAmountObtainedHandler = 145,
        UseConditionExpHandler = 146,
        GameResultMaxExpAmountObtainedHandler = 147,
        GameResultScoreHandler = 148,
        GameResultScoreAdjustmentHandler01 = 149,
        GameResultScoreAdjustmentHandler02 = 150,
        GameResultScoreAdjustmentHandler03 = 151,
        GameResultScoreAdjustmentHandler04 = 152,
        OffenseScoreHandler = 153,
        DefenseScoreHandler = 154,
        EntertainerScoreHandler = 155,

        // #18584
        deductionGoldRatePerUnderLevel = 156,
        additionGoldRatePerOverLevel = 157,
        limitGoldRatePerLevelDiff = 158,
        minGuaranteeGoldRate = 159,
        goldPerOneGame = 160,
        additionGoldRatePerLevelUp = 161,

        deductionExpRatePerUnderLevel = 162,
        additionExpRatePerOverLevel = 163,
        limitExpRatePerLevelDiff = 164,
        minGuaranteeExpRate = 165,
        expPerOneGame = 166,
        additionExpRatePerLevelUp = 167,

        MaxGameResultScore = 168,
        WinningBonus = 169,
        WinningBonusRetryPrice = 170,
        MaxWinningBonus = 171,

        // #19348
        MegaPunchAdjustmentHandler_Case1 = 172,
        MegaPunchAdjustmentHandler_Case2 = 173,
        MegaPunchAdjustmentHandler_Case3 = 174,
        MegaPunchAdjustmentHandler_Case4 = 175,
        KoProphecyAdjustmentHandler_Case1 = 176,
        KoProphecyAdjustmentHandler_Case2 = 177,
        KoProphecyAdjustmentHandler_Case3 = 178,
        KoProphecyAdjustmentHandler_Case4 = 179,
        GainInitiativeAdjustmentHandler_Case1 = 180,
        GainInitiativeAdjustmentHandler_Case2 = 181,
        GainInitiativeAdjustmentHandler_Case3 = 182,

        GroggyScoreAdjustmentHandler_Case1 = 183,
        GroggyScoreAdjustmentHandler_Case2 = 184,
        GroggyScoreAdjustmentHandler_Case3 = 185,

        // 복장슬롯이 비어있는 경우 디폴트 복장 처리용 - HOME-18682        
        DefaultHair = 186,
        DefaultTop = 187,
        DefaultBottom = 188,
        DefaultShoes = 189,
        DefaultGlove = 190,
        DefaultSkin = 191,
        DefaultFace = 192,
        DefaultHead = 193,
        DefaultAcc = 194,
        DefaultMustache = 195,
        DefaultBelt = 196,
        DefaultPackage = 197,
        DefaultPackageGears = 198,

        SameTypeExpBonus = 199,

        // 체력표시 - HOME-18788
        MidStamina = 200,
        LowStamina = 201,
        HideStamina = 202,

        // 골드약탈확률
        StealRateHandler = 203,

        pcStealableHandler = 204,

        StealRateHandler_ForLoser = 205,

        StealRate_MinReviseValue = 206,
        StealRate_MaxValue = 207,
        minStealableGold = 208,

        LevelWeightMaxUserCount = 209,
        DivisionWeightMaxUserCount = 210,

        LostGoldProtectTime = 211,

        MinSearchMember = 212,
        MinSearchBot = 213,
        SearchRandomGoldRate = 214,

        MinGuaranteeWinLeaderScore = 215,

        TargetPCMaxStatHandler = 216,
        TargetPCMinStatHandler = 217,

        // 유저 스탯 및 레벨 변경상수 다운로드 (20131104)
        coachWorkPrice = 218,
        statWorkSeconds = 219,
        coachLevelWorkSeconds = 220,
        immediatelyWorkOffPrice = 221,
        immediatelyWorkOffPriceTerm = 222,
        acquireableTP = 223,
        acquireEffectGradient = 224,
        acquireEffectSurface = 225,
        acquireEffectRange = 226,
        statWorkSecondHandler = 227,

        // 글러브 강화 - HOME-18969
        RarityLevelupRateDecreaseRate = 228,
        RarityLevelupRateIncreaseHandler = 229,
        DefaultLevelupRate = 230,
        DefaultForceLevelupPrice = 231,
        RarityLevelupPriceUpHandler = 232,
        LevelPriceIncreaseHandler = 233,
        DefaultLevelpPrice = 234,

        DefaultCombineRate = 235,
        MaterialLevelIncreaseRateMagnify = 236,
        DefaultCombinePrice = 237,
        RarityCombinePriceUpHandler = 238,        
        GloveLevelupBonusHandler = 239,

        GloveRaritySellCost_1 = 240,
        GloveRaritySellCost_2 = 241,
        GloveRaritySellCost_3 = 242,
        GloveRaritySellCost_4 = 243,
        GloveRaritySellCost_5 = 244,
        GloveRaritySellCost_6 = 245,
        GloveRaritySellCost_7 = 246,

        GloveReleaseCost_Rarity_1 = 247,
        GloveReleaseCost_Rarity_2 = 248,
        GloveReleaseCost_Rarity_3 = 249,
        GloveReleaseCost_Rarity_4 = 250,
        GloveReleaseCost_Rarity_5 = 251,
        GloveReleaseCost_Rarity_6 = 252,
        GloveReleaseCost_Rarity_7 = 253,

        GloveOptionChange_Rarity_1 = 254,
        GloveOptionChange_Rarity_2 = 255,
        GloveOptionChange_Rarity_3 = 256,
        GloveOptionChange_Rarity_4 = 257,
        GloveOptionChange_Rarity_5 = 258,
        GloveOptionChange_Rarity_6 = 259,
        GloveOptionChange_Rarity_7 = 260,

        RetryGloveOptionChange_Rarity_1 = 261,
        RetryGloveOptionChange_Rarity_2 = 262,
        RetryGloveOptionChange_Rarity_3 = 263,
        RetryGloveOptionChange_Rarity_4 = 264,
        RetryGloveOptionChange_Rarity_5 = 265,
        RetryGloveOptionChange_Rarity_6 = 266,
        RetryGloveOptionChange_Rarity_7 = 267,

        GloveLimitBreakTerm = 268,

        CurrencyExchangeDiaHandler = 269,
        GachaDiscountMins = 270,
        GloveUpgradeMaxExp = 271,

        SocialLeagueGoldAdditionalHandler = 272,
        SocialLeagueGoldDeductionWidth = 273,
        SocialLeagueGoldRate = 274,
        SocialLeagueStarAdditionalHandler = 275,
        SocialLeagueStarPeopleCount = 276,
        SocialLeagueStarDeductionWidth = 277,
        SocialLeagueStarRate = 278,
        SocialLeagueItemPeopleCount = 279,
        SocialLeagueItemMinRank = 280,
        
        maxDivisionPeopleCount = 281,
        increaseLeaderScoreHandler = 282,
        minAcquirableLeaderScoreHandler = 283,
        divisionResetCycle = 284,
		DivisionSearchRange = 285,

        SearchTargetBoxerGoldMin = 286,

        ChallengeMatchCoolTime = 287,

        MaxLostGoldRate = 288,
        GoldLostCoolTime = 289,

        // #19202
        SearchRetryCount = 290,
        MinSearchTime = 291,

        // #19781
        WinningStreakHandler = 292,

        // #19552
        MaxWinningStreakCount = 293,
        PerfectWinDisplayConditionValue = 294,
        NormalWinDisplayConditionValue = 295,
        SadLoseDisplayConditionValue = 296,
        NormalLoseDisplayConditionValue = 297,

        LeaderScorePanaltyHandler = 298,

        // 리더점수 산출시 사용되는 경험 고려를 위한 기능으로 인해 강도설정에서 분리되어짐
        WinLeaderScoreHandlerForDirect = 299,
        LoseLeaderScoreHandlerForDirect = 300,
        WinLeaderScoreHandlerForIndirect = 301,
        LoseLeaderScoreHandlerForIndirect = 302,

        // #20296
        minSearchLeaderScoreHandler = 303,

        // #20296
        maxSearchLeaderScoreHandler = 304,
        
        // #20296
        RankingToRangeHandler = 305,
        
        MaxLogCount = 306,
        
        GloveRentalDelay = 307,GloveRentalIncreaseFp = 308,
        FriendPointMaxValue = 309,
        FriendPointRewardId = 310,
        FriendPointRewardGachaPoint = 311,
        FriendPointRewardGachaPeriod = 312,

        AbuseCheckTermMins = 313,
        AbuseExpireMins = 314,

        FriendSendApIncreaseFp = 315,
        
        WinningBonusGachaTicketID = 316,

        OnlineMatchWinningExpNumber = 317,
        OnlineMatchWinningExpMinBotId = 318,
        OnlineMatchWinningExpMaxBotId = 319,
        OnlineMatchWinningExpBotMinStat = 320,
        OnlineMatchWinningExpBotMaxStat = 321,

        // 2014-04-11 다운회복_밸런스 변경 #23498 
        DownRecoveryTime = 322,
        DownRecoveryRealTime = 323,
        DownRecoveryTouchCountHandler = 324,
        DownRecoveryOneTabTimeInterval = 325,
        DownRecoveryAutoPoint = 326,

        // 2014-04-03 튜토리얼 보너스 및 일일미션 #22697
        DailyMissionResetHourOfDay = 327,

        // 2014-04-09 HOME-23205 중립 AI 난이도 인원수 변경
        LowSuccessiveWinCount = 328,
        NormalSuccessiveWinCount = 329,
        HighSuccessiveWinCount = 330,

        // 2014-03-06 미션상수
        AppearMissionDivHandler = 331,
        AppearMissionRateHandler = 332,
        PlayCountRateHander = 333,
        SuccessiveWinCountHander = 334,
        LoseRateHander = 335,

        // #23075 트로피 리그전 밸런스 개선.1
        // #23076 랭커전 밸런스 개선.1
        // #23077 랭커전 밸런스 개선.2
        MaxRankerMatchPoint = 336,
        RankerMatchRequireAp = 337,
        RankerMatchRequireCost = 338,
        RankerMatchUpRange = 339,
        RankerMatchDownRange = 340,
        RankerMatchStartProtectMins = 341,
        RankerMatchProtectMins = 342,
        RankerMatchSuccessAttackerLeaderScore = 343,
        RankerMatchFailedAttackerLeaderScore = 344,
        RankerMatchSuccessDefenderLeaderScore = 345,
        RankerMatchFailedDefenderLeaderScore = 346,
        RankerMatchStatDiffHandler = 347,

        BaseTrophy = 348,
        BonusTrophy = 349,
        BonusTrophyRange = 350,
        TrophyProtectRange = 351,
        TrophyProtectValue = 352,
        StarpointAbuseCheckPoint = 353,
        StarpointAbuseRange = 354,
        StarpointAbuseRangeModificationValue = 355,
        RankerBonusTrophy = 356,
        RankerPenaltyTrophy = 357,
        TargetDivisionSearchScope = 358,

        // 2014-04-24 - HOME-23850
		[Obsolete("deprecated")]
        MaxSurvivalMatchPoint = 359,
        [Obsolete("deprecated")]
		SurvivalMatchBonusExpHandler = 360,
        [Obsolete("deprecated")]
        SurvivalMatchRequireAutoPlayCash = 361,
        [Obsolete("deprecated")]
		SurvivalDifficultHardMinStatPercent = 362,
        [Obsolete("deprecated")]
		SurvivalDifficultEasyMaxStatPercent = 363,

        // 2014-05-13 HOME-24080 친구매치 밸런스 개선
        SocialMatchRequireAp = 364,
        SocialMatchTerm = 365,
        SocialMatchFriendPointMaxValue = 366,
        SocialMatchExpHandler = 367,

        // 2014-05-15 HOME-24292 AI 밸런스 개선 - 컨트롤러
        AiUpgradeExerLvPoint = 368,

        // 2014-05-15 HOME-24292 AI 밸런스 개선 - AI
        AiBalanceStyleThreshold = 369,
        AiPlayDataAttackBase = 370,
        AiPlayDataAttackHandler = 371,
        AiPlayDataEvadeChanceBase = 372,
        AiPlayDataEvadeChanceHandler = 373,
        AiPlayDataFakeChanceBase = 374,
        AiPlayDataFakeChanceHandler = 375,

        // 2014-05-22 HOME-24399 도박봇 및 경기중 Ai 밸런스 변경
        AiBotBalanceStyleThreshold = 376,

        // #24610 온라인 NPC AI 분석 - 밸런스 성향 분류 
        OnlineNpcBalanceStyleThreshold = 377,
        OnlineNpcHybridStyleThreshold = 378,

        // 2014-06-26 HOME-25224 체력이 낮은 캐릭터의 AI 밸런스 보정
        AiStaminaWarningThresholdIn = 379,
        AiStaminaWarningThresholdOut = 380,
        AiEvadeChanceMaxJab = 381,
        AiEvadeChanceMaxHook = 382,
        AiEvadeChanceMaxUppercut = 383,

        // #26109 접기메가펀치 버프/디버프 쿨타임을 라운드 수에 맞게 밸런스 조정
        BuffCooltime = 384,

        // #27499 메가펀치 밸런스 개선
        MegaPunchResistHandler = 385,

        //클랜 시스템 상수
        RecommendClanSearchRange = 386,
        ClanCreateGold = 387,
        ClanCreateBlackGold = 388,
        ClanJoinRequestMax = 389,
        ClanJoinRequestHour = 390,
        ClanIndividualMoney_ClanBattleValue = 391,
        ClanExpClanBattle = 392,
        ClanChatLimitByteCount = 393,
        ClanChatLimitSeconds = 394,
        ClanChatLimitInputCount = 395,
        ClanChatBlockSeconds = 396,
        ClanBonusLeftHpRate = 397,
        ClanOpenSkillSlot2BySpritGold = 398,
        ClanOpenSkillSlot3BySpritGold = 399,
        ClanBattleDifficultHardMinStatPercent = 400,
        ClanBattleDifficultEasyMaxStatPercent = 401,

        // HOME-29073 리뷰팝업 - 1차 오픈 (배포일: 2014.09. 16)
        ReviewConditionNPCId = 402,
        ReviewShowTerm = 403,

        // #30010 펀칭 메커니즘 변경 가안 (2014.10.09)
        RecoveryActiveTime = 404,
        RageIncreaseOnGuardHandler = 405,
        StaminaAttackVelocity = 406,
        StaminaAttackPenalty = 407,
        StaminaAttackHandler = 408,
        StaminaAttackDefaultValue = 409,
        StaminaAttackZeroValue = 410,
        StaminaWeavingVelocity = 411,
        StaminaWeavingHandler = 412,
        StaminaWeavingMin = 413,
        StaminaWeavingMax = 414,
        StaminaConsumeJab = 415,
        StaminaConsumeHook = 416,
        StaminaConsumeUppercut = 417,
        StaminaConsumeWeaving = 418,
        StaminaConsumeMiss = 419,
        StaminaConsumeBlock = 420,
        StaminaRecoveryJab = 421,
        StaminaRecoveryHook = 422,
        StaminaRecoveryUppercut = 423,
        StaminaRecoveryValue = 424,
        StaminaActiveTime = 425,
        StaminaPenaltyAttack = 426,
        GroggyNormal_Add_Jab = 427,
        GroggyNormal_Add_Hook = 428,
        GroggyNormal_Add_Uppercut = 429,
        GroggyNormal_Decrease = 430,
        GroggyNormal_Decrease_HitDelay = 431,
        GroggyWarning_Add_Jab = 432,
        GroggyWarning_Add_Hook = 433,
        GroggyWarning_Add_Uppercut = 434,
        GroggyWarning_ActiveTime = 435,
        GroggyWarning_Decrease_WeavingSuccess = 436,
        GroggyWarning_Decrease_GuardSuccess = 437,
        GroggyWarning_Decrease_JabHitSuccess = 438,
        GroggyWarning_Decrease_HookHitSuccess = 439,
        GroggyWarning_Decrease_UpprercutHitSuccess = 440,
        Groggy_ActiveTime = 441,

        // HOME-33891 장비 최대 레벨 업그레이드 개념 도입
        GearDefaultMaxLV = 442,
        GearUpgradeAddMaxLV = 443,
        GloveSlotUnlockLV1 = 444,
        GloveSlotUnlockLV2 = 445,
        ArmorSlotUnlockLV1 = 446,
        ArmorSlotUnlockLV2 = 447,
        VIPSlotUnlockLV = 448,
        VIPOptionChanceHP = 449,

        // #31777 300여의 밸런스 수정 - 300여 상수테이블 기획값 변경 내용 
        StaminaBurningActiveValue = 450,

        // HOME-34528 체육관 무제한 글러브 강화
        DefaultGradeUpPrice = 451,
        RarityGradeUpPriceUpHandler = 452,

        // HOME-34462 : Ai 밸런스 개선 - 확률값들 최대값 제한
        PlayDataEvadeAmountMax = 453,
        PlayDataCancelAmountMax = 454,
        PlayDataAttackAmountMax = 455,

        // #11287 무패기록 달성하면 특별한 상자 안나옴
        WinningPointBox_RequireWinningPoint = 456,
        WinningPoint_ResultGradeS = 457,
        WinningPoint_ResultGradeA = 458,
        WinningPoint_ResultGradeB = 459,
        
        // HOME-35413 : 보유중인 유니크 글러브 업그레이드 추가 옵션
        UniqueUpgradeIDExpBonus = 460,

        // #35390 아케이드 스태미나 무제한 & 전체 무료 대결 시간 개선
        ArcadeCharStartIndex = 461,
        
        // #35495 로테이션상점 상수 밸런스 개선
        RotationShopTime = 462,
        RotationProductPriceUpHandler = 463,

        PromoterMatchAchvId = 464,

        // #36326 소셜 기능 리뉴얼.
        SocialInitTime = 465,
        SocialGiftSendLimit = 466,
        SocialMatchLimit = 467,
        SocialGiftValue = 468,
        SocialGiftValueMax = 469,
        SocialInboxLimit = 470,
        SocialFacebookListCount = 471,
        SocialGiftReciveLimit = 472,
        SocialFriendsLimit = 473,
        SocialInviteRewardHC = 474,
        SocialBreakUpLimit = 475,
        SocialInviteRewardHCLimit = 476,
        SocialRecommendedListLimit = 477,
        SocialFacebookFriendsLimit = 478,

        // #1218 수퍼리치 상수 변경 요청
        SUPERRICH_HOUSE_BUFF_HANDLER = 479,
        SUPERRICH_VEHICLE_BUFF_HANDLER = 480,
        SUPERRICH_STAFF_BUFF_HANDLER = 481,

		//#1276 수퍼리치 추가 상수 미션 & 페이스북 보상개수 조정
        Reward_Facebook_Share_SuperRich = 482,
        Reward_Facebook_Share_CampaignBoss = 483,

        // #36643 7월 4주 PVP 스타포인트 밸런스 개선
        PlayDataEvadeConditionTroppy_Min = 484,
        PlayDataEvadeConditionTroppy_Max = 485,
        PlayDataEvadeConditionState_Min = 486,
        PlayDataEvadeConditionState_Max = 487,

        // #36898 글러브 속성 스펙 및 PVP DB 세팅값 변경 요청 - 2014.08.20
        AttackAniSpeed_Max = 488,
        AttackAniSpeed_Min = 489,
        AttackCombination_Max = 490,
        AttackCombination_Min = 491,
        HitDelay_Penalty = 492,
        HitDelay_Max = 493,

        // #36930 스피링 골목대장 게임 코난 복장 
        ConanHair = 494,
        ConanTop = 495,
        ConanBottom = 496,
        ConanShoes = 497,
        ConanGlove = 498,
        ConanSkin = 499,
        ConanHead = 500,
        ConanFace = 501,
        ConanAcc = 502,
        ConanMustache = 503,
        ConanBelt = 504,

        // #36955 게임플레이 임시조치 초기 상수 조정 (2014.09.07)
        PowerMax = 505,
        SpeedMax = 506,
        StaminaMax = 507,
        StatLevelValue = 508,

        // #37656 스탯타격지 신고
        AlarmSequence = 509,

        // 인트로 튜토리얼
        TutorialBoxID = 510,

        // 공용 슬롯
        InitIndicatorId = 511,
        BeginnerMaxStarPoint = 512,

        // #37729 컨버팅작업 중 
        SuperRich_VehicleChance_RefreshTime = 513,
        SuperRich_StaffMission_RefreshTime = 514,
        SuperRich_HouseIncome_RefreshTime = 515,
        SuperRichMission_Rate = 516,
        SuperRichMission_OccCondition = 517,
        SuperRichMission_Rest = 518,
        SuperRich_Vehicle_ReduceTime = 519,
        SuperRich_Dummy_House = 520,
        SuperRich_Dummy_Vehicle = 521,
        SuperRich_Dummy_Staff = 522,
        ForcedSuperRichMission = 523,

        // #37833 SNS 통합 계정서비스 보상
        SnsConnectRewardValue = 524,

        // #38247 포토매치 상수
        PhotoMatchDmgBuff = 525,
        FacialSkinScaleRate = 526,
        FacialSkinRotateRate = 527,
        PhotoMatchRedCornerTop = 528,
        PhotoMatchRedCornerBottom = 529,
        PhotoMatchRedCornerShoes = 530,
        PhotoMatchBlueCornerTop = 531,
        PhotoMatchBlueCornerBottom = 532,
        PhotoMatchBlueCornerShoes = 533,
        Reward_Facebook_Share_PhotoMatch = 534,
        AutoAdjustHoldTime = 535,
        PhotoMatchAiHandicapValue = 536,

        // #38362 인트로 튜토리얼 컷 추가
        IntroTutorialNpcIntro = 537,
        IntroTutorialNpcPlayer = 538,
        IntroTutorialNpcEnemy = 539,
        IntroTutorialNpcOutro = 540,

        // #38381 리플레이 시스템 상수
        Replay_RecordDuration = 541,

        // #39300 : 포토 매치 상대 조우시 퍼스트 클리어 보상 미수령 업적 연계
        PhotoMatchFirstRewardAchId = 542,

		// #40807 예외처리로 분리/추가되어야하는 트로피 상수
		// 리그전, 프로모터전, 블라인드매치, 싱글 토너먼트 상수 분리로 사용하지 않도록
        LeagueTargetTrophySearchScopeTop = 543,
        LeagueTargetTrophySearchScopeBottom = 544,
        PromoterTargetTrophySearchScopeTop = 545,
        PromoterTargetTrophySearchScopeBottom = 546,
        BliendTargetTrophySearchScopeTop = 547,
        BlinedTargetTrophySearchScopeBottom = 548,

		// #42178 3차 필수 작업 작업 2 
		Superrich_Beginhouseid = 549,

		// #43388 클랜 채팅 말풀선 노출 시간 조정 상수 추가
		LastChatMessageMaintainTime = 550,

		// #44681 클랜 콘텐츠 - 클랜 대기열 상수 회수 변경
		ClanRecommandCount = 551,

		// #44712 클랜 대기열 재가입 대기 시작시간 변경 상수 제작
		ClanReJoinWaitTime = 552,

		// #44803 클랜 대기열 최대 신청가능 수 변경 상수 작업
		MaxClanJoinRequest = 553,

		// 클랜 초대 대기 시간
		ClanJoinApproveWaitTime = 554,

		// #45044 클랜 대화시 max 100 자 
		MaxChatCharacter = 555,

		// #45919 클랜 대화 삭제 시간
		ClanChatMaxSaveTime = 556,

		// #46494 [클랜] 클랜공지 300자 Max 기획 - 클랜 공지 텍스트 최대값 설정 상수 추가
		MaxTextClanNotice = 557,

		// #46744 [v3937p] [#0046403:4301] [리그,클랜랭킹] 클랜랭킹 20위까지 확대
		MaxClanRankView = 558,

		// #48095 클랜 변경 v41  - 최대 대기 가입 인원 상수 설정 수정 (15명 -> 200명으로 변경)
		ClanMaxJoinApproveWaitingUser = 559,

		// #49047 시즌 히스토리 무료 보상지급 조건 -- 상수 설정 추가
		ClanSeasonRewardNeedHappyPoint = 560,
		
		//#51440 [Server] 챔프챌린지 사항 정책변경 (신규유저 신규장비 지급)
		GRANDOPEN_NEWUSER_REWARD_PACKAGEID = 561,
		
        OmegaFusionUnlockTutorialId = 562,
        RepeatedCostumePayingRate = 563,
        MaxCostumeTicket = 564,

        // #52263 PVP 매치 그룹 시스템 - 소환전 추가..
        GroupMatchHighRanker = 565,
        GroupMatchTotalCount = 566,
        GroupMatchTargetResetTerm = 567,
        MaxGroupMatchPoint = 568,
        DailyGroupMatchReChargeChance = 569,
        GroupMatchMinUserCount = 570,
        PcGroupMatchWinCorrectionValue = 571,
        NpcGroupMatchWinCorrectionValue = 572,
        PcGroupMatchLoseCorrectionValue = 573,
        NpcGroupMatchLoseCorrectionValue = 574,
        GroupMatchProfileUpdateTerm = 575,
        GroupMatchRankingUpdateTerm = 576,

        // #52264 소환전 PVP 스태미나 충전 추가요청.
        GroupMatchRechargeProductId = 577,

        // #53324 PVP 코치 스탭 능력 변경
        StaffIncreaseDefenceEvasionValue = 578,
        StaffEnergyBarFreeValue = 579,
        StaffHyperBoostFreeValue = 580,
        StaffIncreaseTireEffect = 581,
        StaffIncreaseUpgradeEffectValue = 582,

        // #53719 코치 스타 & 신규 라이벌 시스템 정책
        StaffSponsorActiveEasyValue = 583,

        StaffCommissionPointMaxValue = 584,
        Staff_CommissionValue_Hard = 585,
        Staff_CommissionValue_Soft = 586,
        Staff_CommissionValue_Ad = 587,

        // #56723 [서버PVP] 리그 튜토매치 후 검색 딜레이 개선
        LeagueSearchDelayDelta = 588,
        LeagueSearchDelayMax = 589,

        DAMAGE_DOWNPERCENT_SKILL_HANDLER = 590,

        // #60584 [서버][#48100:4301] [AI] MRP Point 를 통해 봇 로직의 효율성 개선 적용
        MRP_WinKORound1 = 591,
        MRP_WinKORound2 = 592,
        MRP_WinKORound3 = 593,
        MRP_WinTKO = 594,
        MRP_LoseKORound1 = 595,
        MRP_LoseKORound2 = 596,
        MRP_LoseKORound3 = 597,
        MRP_LoseTKO = 598,
        
        LevelRewardSkillPoint = 599,
        
#if true // #62067 MOON 튜토리얼 리뉴얼
        LobbyNoticeUnlock = 600,
#endif

        ObligatoryDefenseWinRewardPackageID = 601,
        
        // #64256 [접기PVP 매치 그룹 시스템-소환전] 소환전 PVP 스태미나 무료충전 횟수 표시되지 않음 개선
        Community_Condition_Userlevel = 602,

        DailyTournamentMatchTime = 603,
        DailyTournamentBettingStart = 604,
        DailyTournamentPayTime = 605,
        TournamentBettingFee = 606,

        Friend_Invite_Bonus1_ProductID = 607,
        Friend_Invite_Bonus2_ProductID = 608,
        Friend_Invite_Reward_PackageID = 609,
        
#if true // #68432 PVP 트레이닝 스킬 리스트 개편
        #region "018500 PVP 트레이닝 스킬 리스트 개편"
        GymPointMaxValue = 610,
        GymPointChargeTerm = 611,
        GymPointChargeValue = 612,
        BaseDemandGymPointValue = 613,
        GymPointDiscountHandler = 614,
        GymPointDiscountCriteria = 615,

        SameSportsGoodsTrainingDistancePenalty_0 = 616,
        SameSportsGoodsTrainingDistancePenalty_1 = 617,
        SameSportsGoodsTrainingDistancePenalty_2 = 618,
        SameSportsGoodsTrainingDistancePenalty_3 = 619,
        
        SameSportsGoodsOverCombinationPenalty = 620,
        SameSportsGoodsOverCombinationCnt = 621,

        BreakdownSportsGoodsTrainingHandler = 622,
        
        SportsGoodsOneCycleTrainingDamage = 623,
        
        // NOTE : 스포츠 용품 1개가 모였을 경우 남은 도전 시간 차감량 (초단위)
        SportsGoodsDamageEfficiencyController = 624,

        // NOTE : 스포츠 용품 도전 성공시 획득하는 스포츠 용품 보너스 (최소값단위)
        SportsGoodsTrainingBaseSuccessPoint = 625,

        GymPointProductPriceUpHandler = 626,

        // #69206 녹아웃토너먼트 밸런스
        KnockoutDefaultWinKP = 627,
        KnockoutWinKPWeight = 628,
        // #70575 [클라][넉아웃 토너먼트] 메가펀치 보너스 상수 추가
        KnockoutMegaPunchBonus = 629,
        KnockoutBonusTimeBase = 630,
        KnockoutBonusTimeWeight = 631,
        KnockoutMatchTimeLimit = 632,
        KnockoutDefaultDPRecovery = 633,
        KnockoutDPRecoveryWeight = 634,
        
        // #69662 넉아웃 토너먼트_대전 상대 수 결정
        KnockoutOppoGroupCount = 635,
        
        // #70421 적군와 재대결 제한 인원 수
        KnockoutCharContinueLimit = 636,
        
        // #70539 [접기PVP넉아웃]업적연동 CS
        KnockoutMatchAchvId = 637,

        KnonkoutRankingResetTerm = 638,
        KnonkoutUserDPSaveTerm = 639,

        // #71499 [접기봇] 넉아웃 Server DB 상수값 변경 요청
        KnockoutDPRecoveryTimeLimit = 640,
        #endregion
#endif // #68432 PVP 트레이닝 스킬 리스트 개편
    };
}
