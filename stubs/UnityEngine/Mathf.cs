// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// the math helpers the scripts call.
namespace UnityEngine
{
    /// <summary>Float and int helpers.</summary>
    public static class Mathf
    {
        public static float Min(float a, float b)
        {
            return a < b ? a : b;
        }

        public static float Max(float a, float b)
        {
            return a > b ? a : b;
        }

        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }
    }
}
