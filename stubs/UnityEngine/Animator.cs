// Plain stand-in for the Unity engine, written for this project (not Unity's code): an
// animator, only playing a state by name. Nothing is animated.
namespace UnityEngine
{
    /// <summary>Plays the animation states of its object.</summary>
    public class Animator : Behaviour
    {
        /// <summary>Starts the state on the layer (-1: the first with it) at the normalized time; nothing moves.</summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
        }
    }
}
