namespace Evdebex.GearSet
{
    /// <summary>
    /// The parts of a gear set; Invalid marks a gear the set does not categorize.
    /// </summary>
    public enum TargetCategory
    {
        Invalid = 0,
        Jab,
        Hook,
        Uppercut,
    }
}
