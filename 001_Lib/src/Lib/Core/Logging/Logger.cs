using System.Text;

namespace Lib.Core.Logging
{
    /// <summary>
    /// Prints "ClassName: word word ..." through the engine log: the arguments are written one
    /// after another, separated by spaces, with null shown as "null". Info goes to Debug.Log, Warn
    /// to Debug.LogWarning, Error, Fatal and Remote to Debug.LogError.
    /// </summary>
    public class Logger
    {
        private readonly string mName;

        internal Logger(string name)
        {
            mName = name;
        }

        public void Info(params object[] args)
        {
            if (IsEnabled(Log.LogLevels.INFO))
            {
                UnityEngine.Debug.Log(Format(null, args));
            }
        }

        public void Warn(params object[] args)
        {
            if (IsEnabled(Log.LogLevels.WARN))
            {
                UnityEngine.Debug.LogWarning(Format(null, args));
            }
        }

        public void Error(params object[] args)
        {
            if (IsEnabled(Log.LogLevels.ERROR))
            {
                UnityEngine.Debug.LogError(Format(null, args));
            }
        }

        public void Fatal(params object[] args)
        {
            if (IsEnabled(Log.LogLevels.FATAL))
            {
                UnityEngine.Debug.LogError(Format("FATAL", args));
            }
        }

        /// <summary>
        /// A report meant for the remote log under the given key. There is no remote log, so it is
        /// printed as an error with the key in front.
        /// </summary>
        public void Remote(string key, params object[] args)
        {
            if (IsEnabled(Log.LogLevels.ERROR))
            {
                UnityEngine.Debug.LogError(Format(key, args));
            }
        }

        protected virtual bool IsEnabled(Log.LogLevels level)
        {
            return true;
        }

        private string Format(string tag, object[] args)
        {
            // The callers put in their own spaces and brackets, so the words are joined as they are.
            StringBuilder line = new StringBuilder(mName).Append(": ");
            if (tag != null)
            {
                line.Append('[').Append(tag).Append("] ");
            }
            if (args == null)
            {
                return line.Append("null").ToString();
            }
            for (int i = 0; i < args.Length; ++i)
            {
                line.Append(args[i] == null ? "null" : args[i].ToString());
            }
            return line.ToString();
        }
    }
}
