namespace Evdebex.Gym
{
    /// <summary>
    /// Result of a stat level check: which limit, if any, is reached.
    /// </summary>
    public enum GymError
    {
        Success = 0,
        LimitCharacter,
        LimitGoods,
    }
}
