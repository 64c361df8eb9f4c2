namespace Evdebex.CostumeSet
{
    /// <summary>
    /// Costume set state of a fighter.
    /// </summary>
    public class CostumeSetInfoExt
    {
    }
}
