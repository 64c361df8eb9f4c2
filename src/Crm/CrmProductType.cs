namespace Evdebex.Crm
{
    /// <summary>
    /// Product kinds; the numeric values are persisted, so never renumber them.
    /// </summary>
    public enum CrmProductType
    {
        None = 0,

        // NOTE : 상시 상품 데이터
        CRM = 1,

        // NOTE : 정기 구독 상품 데이터
        SUBSCRIPTION = 2,
    }
}
