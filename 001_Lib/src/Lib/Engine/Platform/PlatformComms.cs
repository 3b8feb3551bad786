using Lib.Core.Logging;

namespace Lib.Engine.Platform
{
    /// <summary>
    /// The calls to the platform the client runs on (RootView.PlatformComms). This machine has no
    /// platform to call, so each call is logged.
    /// </summary>
    public class PlatformComms
    {
        private static readonly Logger log = Log.GetLoggerForClass(typeof(PlatformComms));

        /// <summary>
        /// Tells the platform's purchase trackers of a purchase at this price.
        /// </summary>
        public void CallPurchasePixels(string price, string currency)
        {
            log.Info("Purchase pixels: ", price, " ", currency);
        }
    }
}
