// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// cameras and what they clear to. Nothing is rendered.
namespace UnityEngine
{
    /// <summary>A camera component. Nothing is rendered.</summary>
    public class Camera : Behaviour
    {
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
