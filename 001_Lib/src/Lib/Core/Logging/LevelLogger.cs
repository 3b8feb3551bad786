namespace Lib.Core.Logging
{
    /// <summary>
    /// A logger that prints only the lines at or above its Level (INFO, so everything, until set).
    /// </summary>
    public class LevelLogger : Logger
    {
        public Log.LogLevels Level { get; set; }

        internal LevelLogger(string name) : base(name)
        {
            Level = Log.LogLevels.INFO;
        }

        protected override bool IsEnabled(Log.LogLevels level)
        {
            return level >= Level;
        }
    }
}
