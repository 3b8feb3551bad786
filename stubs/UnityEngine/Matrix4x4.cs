// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// 4x4 matrix values: the entries and moving a point.
using System;

namespace UnityEngine
{
    /// <summary>A 4x4 transformation matrix; mRC is the entry at row R, column C.</summary>
    [Serializable]
    public struct Matrix4x4
    {
        public float m00, m01, m02, m03;
        public float m10, m11, m12, m13;
        public float m20, m21, m22, m23;
        public float m30, m31, m32, m33;

        /// <summary>The point transformed by the matrix's upper 3x4 part (rotation, scale and move).</summary>
        public Vector3 MultiplyPoint3x4(Vector3 point)
        {
            return new Vector3(
                m00 * point.x + m01 * point.y + m02 * point.z + m03,
                m10 * point.x + m11 * point.y + m12 * point.z + m13,
                m20 * point.x + m21 * point.y + m22 * point.z + m23);
        }
    }
}
