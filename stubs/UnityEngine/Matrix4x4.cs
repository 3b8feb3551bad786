// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// 4x4 matrix values, only the type.
using System;

namespace UnityEngine
{
    /// <summary>A 4x4 transformation matrix.</summary>
    [Serializable]
    public struct Matrix4x4
    {
    }
}
