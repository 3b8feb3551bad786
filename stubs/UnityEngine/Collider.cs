// Plain stand-in for the Unity engine, written for this project (not Unity's code): a
// collider, only its enabled flag. Nothing collides; UI presses go to widgets (UICamera).
namespace UnityEngine
{
    /// <summary>The shape that takes hits and presses; it can be switched off.</summary>
    public class Collider : Behaviour
    {
    }
}
