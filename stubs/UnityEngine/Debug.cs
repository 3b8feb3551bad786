// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// the log, printed to the console.
using System;

namespace UnityEngine
{
    /// <summary>Log lines to standard output; errors to standard error.</summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.Out.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }
    }
}
