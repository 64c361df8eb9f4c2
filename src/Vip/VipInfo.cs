namespace Evdebex.Vip
{
    /// <summary>
    /// A VIP grade and the perks it has unlocked.
    /// </summary>
    public class VipInfo
    {
        public int Vip_ID { get; set; }
        public bool is_equipped { get; set; }
        public bool option1_unlock { get; set; }
        public bool option2_unlock { get; set; }
        public bool option3_unlock { get; set; }
        public bool premium_unlock { get; set; }
    }
}
