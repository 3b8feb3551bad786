// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// the frame clock, advanced by PlayerLoop.
namespace UnityEngine
{
    /// <summary>Game time in seconds, as set by the frame loop.</summary>
    public static class Time
    {
        /// <summary>Seconds since the start, at the beginning of this frame.</summary>
        public static float time { get; private set; }

        /// <summary>Seconds the current frame stands for.</summary>
        public static float deltaTime { get; private set; }

        /// <summary>Frames begun since the start (1 during the first frame).</summary>
        public static int frameCount { get; private set; }

        internal static void Advance(float delta)
        {
            deltaTime = delta;
            time += delta;
            frameCount++;
        }

        internal static void Reset()
        {
            time = 0f;
            deltaTime = 0f;
            frameCount = 0;
        }
    }
}
