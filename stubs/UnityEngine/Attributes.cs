// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// the attributes the scripts put on their classes and fields.
using System;

namespace UnityEngine
{
    /// <summary>Marks a non-public field as saved with the component (copied by Instantiate).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    /// <summary>AddComponent adds the named component first if the object lacks it.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
            RequiredType = requiredComponent;
        }

        internal Type RequiredType { get; }
    }
}
