using System;

namespace Lib.Core.Logging
{
    /// <summary>
    /// Makes the loggers. Each logger prefixes its lines with the name of the class it was made for.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Severities from lowest to highest; a LevelLogger prints those at or above its Level.
        /// </summary>
        public enum LogLevels
        {
            INFO,
            WARN,
            ERROR,
            FATAL,
        }

        public static Logger GetLoggerForClass(Type type)
        {
            return new Logger(type.Name);
        }

        /// <summary>
        /// A new logger on every call, so setting the Level of one leaves the others as they are.
        /// </summary>
        public static LevelLogger GetLevelLoggerForClass(Type type)
        {
            return new LevelLogger(type.Name);
        }
    }
}
