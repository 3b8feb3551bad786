// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// full-screen movie playback on handheld devices. Nothing is played: the call returns at once,
// as when the movie has ended.
namespace UnityEngine
{
    /// <summary>Whether the player may control a full-screen movie.</summary>
    public enum FullScreenMovieControlMode
    {
        Hidden
    }

    /// <summary>Device features of phones and tablets.</summary>
    public static class Handheld
    {
        /// <summary>
        /// Plays the movie at <paramref name="path"/> (under StreamingAssets) full screen; returns
        /// once it has ended. Here it is only logged, and ends at once.
        /// </summary>
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Debug.Log("Handheld: movie " + path + " not played (no video playback here)");
            return true;
        }
    }
}
