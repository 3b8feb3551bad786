/*
 * Plain value struct holding two long timer fields and one flag.
 */
namespace Assets.Game.Src.Game.Descriptor.Framework
{
    public struct FrameworkCreditBlockTimerDataDescr
    {
        public long nus_end_time;
        public long nus_time_remaining;
        public bool gpl_nus_bonus;
    }
}
