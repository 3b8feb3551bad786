// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// rectangle values.
using System;

namespace UnityEngine
{
    /// <summary>A rectangle: position and size.</summary>
    [Serializable]
    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }
}
