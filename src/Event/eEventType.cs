namespace Evdebex.Event
{
    /*
     * 이벤트 타입 Enum
     * 
     * 관련 XLS : EVENT_OBJECT.XLS
     * 관련 CS 데이터 : CircuitMap_EventObjectDataManager.cs
     */

    public enum eEventType
    {
        /// <summary>
        /// Zero is the default of an uninitialized value, so it marks an unset or unknown event
        /// kind.
        /// </summary>
        INVALID_EVENT                                               = 0,
        /// <summary>
        /// Event kinds are keyed by these numbers in the event object table, so existing values
        /// must stay fixed and new kinds take the next free number.
        /// </summary>
        ARCADE_GOLD_RATE                                            = 1, // 아케이드 모드 골드 보상률 증상
        ARCADE_EXP_RATE                                             = 2, // 아케이드 모드 경험치 보상률 증상

        SURVIVAL_GOLD_RATE                                          = 3, // 서바이벌 모드 골드 보상률 증상
        SURVIVAL_EXP_RATE                                           = 4, // 서바이벌 모드 경화치 보상률 증상

        CHAMPION_LEAGUE_GOLD_RATE                                   = 5, // 챔피온 강도 강화전 모드 골드 보상률 증상
        CHAMPION_LEAGUE_EXP_RATE                                    = 6, // 챔피온 강도 강화전 모드 경험치 보상률 증상

        /// <summary>
        /// Only power jab and power hook carry the POWER prefix, so match these names exactly when
        /// mapping them.
        /// </summary>
        GLOVE_UPGRADE_RATE_POWER_JAB                                = 7, // 글로브 강화 잽 성공률 증가(실패 경로 죽는 글로브)
        GLOVE_UPGRADE_RATE_POWER_HOOK                               = 8, // 글로브 강화 훅 성공률 증가(실패 경로 죽는 글로브)
        GLOVE_UPGRADE_RATE_UPPERCUT                                 = 9, // 글로브 강화 어퍼 성공률 증가(실패 경로 죽는 글로브)
        GLOVE_UPGRADE_RATE_HP                                       = 10, // 글로브 강화 체력 성공률 증가(실패 경로 죽는 글로브)
        GLOVE_UPGRADE_RATE_MEGAPUNCH                                = 11, // 글로브 강화 시 메가 펀치 성공률 증상

        /// <summary>
        /// These kinds waive stamina for a mode during the event period instead of raising a reward
        /// rate.
        /// </summary>
        STAMINA_FREE_ARCADE_MATCH                                   = 12, // 아케이드 모드에 스테미나 없이 플레이 가능한 기간 설정
        STAMINA_FREE_CHAMPION_LEAGUE                                = 13, // 챔피온 강도 강화전 모드에 스테미나 없이 플레이 가능한 기간 설정
        STAMINA_FREE_REVENGE_MATCH                                  = 14, // 체육관 복수전에 스테미나 없이 플레이 가능한 기간 설정
        STAMINA_FREE_SURVIVAL_MATCH                                 = 15, // 서바이벌 매치에 스테미나 없이 플레이 가능한 기간 설정
        STAMINA_FREE_RANKER_MATCH                                   = 16, // 랭커 매치에 스테미나 없이 플레이 가능한 기간 설정

        TRAINING_TIME_RATE                                          = 17, // 체육관 강도 강화 시간 보상 이벤트
        COACH_EMPLOY_DISCOUNT_RATE                                  = 18, // 체육관 코치 고용 할인율 증가
        ALBA_GOLD_RATE                                              = 19, // 체육관 아르바이트 골드 보상 증가
        ALBA_TIME_RATE                                              = 20, // 체육관 아르바이트 시간 보상 증가
        SKILL_UPGRADE_TIME_RATE                                     = 21, //체육관 스킬강화 시간 단축
    }
}
