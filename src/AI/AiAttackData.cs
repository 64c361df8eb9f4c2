namespace Evdebex.AI
{
    /// <summary>
    /// Attack preference of an AI fighter: a side and the weights of the three punches.
    /// </summary>
    public struct AiAttackData
    {
        public int side;
        public int jab;
        public int hook;
        public int uppercut;
    }
}
