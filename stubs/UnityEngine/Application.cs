// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// the running program.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>The running program: quitting and its data folder.</summary>
    public static class Application
    {
        internal static bool s_QuitRequested;

        /// <summary>Always true: this code only runs as the player.</summary>
        public static bool isPlaying
        {
            get { return true; }
        }

        /// <summary>The folder StreamingAssets next to the program's assembly.</summary>
        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        /// <summary>Asks the frame loop to stop after the current frame.</summary>
        public static void Quit()
        {
            s_QuitRequested = true;
        }
    }
}
