// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// a texture a camera renders into. Nothing is rendered.
namespace UnityEngine
{
    /// <summary>A texture a camera can render into.</summary>
    public class RenderTexture : Object
    {
    }
}
