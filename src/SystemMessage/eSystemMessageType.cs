namespace Evdebex.SystemMessage
{
    /// <summary>
    /// The announcements a SystemMessageTable row configures.
    /// </summary>
    public enum eSystemMessageType
    {
        NONE = 0,
        GET_GEAR,
        UPGRADE_GEAR,
        CHANGE_GEAR_OPTION,
    }
}
