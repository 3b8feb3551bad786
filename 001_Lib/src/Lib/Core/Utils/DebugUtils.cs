using Lib.Core.Logging;

namespace Lib.Core.Utils
{
    /// <summary>
    /// Checks that log instead of throwing, so a failed check is reported and the game goes on.
    /// </summary>
    public static class DebugUtils
    {
        private static readonly Logger log = Log.GetLoggerForClass(typeof(DebugUtils));

        /// <summary>
        /// Logs an error with the message and args when the condition is false.
        /// </summary>
        public static void Assert(bool condition, string message, params object[] args)
        {
            if (condition)
            {
                return;
            }

            object[] words = new object[(args == null ? 0 : args.Length) + 2];
            words[0] = "Assertion failed:";
            words[1] = message;
            if (args != null)
            {
                args.CopyTo(words, 2);
            }
            log.Error(words);
        }
    }
}
