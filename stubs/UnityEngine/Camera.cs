// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// cameras and what they clear to. Nothing is rendered; world and screen are the same.
namespace UnityEngine
{
    /// <summary>A camera component. Nothing is rendered.</summary>
    public class Camera : Behaviour
    {
        /// <summary>World and screen are the same here: the point is returned as it is.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position;
        }
    }

    /// <summary>What a camera clears its view to before drawing.</summary>
    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }
}
