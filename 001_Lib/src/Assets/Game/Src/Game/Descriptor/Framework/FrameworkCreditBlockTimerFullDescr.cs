namespace Assets.Game.Src.Game.Descriptor.Framework
{
    /// <summary>
    /// The framework's answer to GetCreditsBlockTimer: an error code (0 for none) and the
    /// new-user sale's timer. A default instance has no error and a zero timer.
    /// </summary>
    public struct FrameworkCreditBlockTimerFullDescr
    {
        public int error;
        public FrameworkCreditBlockTimerDataDescr timer_data;
    }
}
