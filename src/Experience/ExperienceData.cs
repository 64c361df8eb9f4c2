namespace Evdebex.Experience
{
    /// <summary>
    /// An inventory entry; ExperienceSubType holds the item ID.
    /// </summary>
    public class ExperienceData
    {
        public int ExperienceSubType { get; set; }
    }
}
