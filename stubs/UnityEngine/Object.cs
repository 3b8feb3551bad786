// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// the base of engine objects, with Instantiate, Destroy and Unity's null semantics.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine owns. A destroyed object compares equal to null and
    /// converts to false, as in Unity.
    /// </summary>
    public class Object
    {
        private string m_Name;

        /// <summary>Set once the object is gone (after the frame that destroyed it).</summary>
        internal bool m_Destroyed;

        /// <summary>Set while OnDisable/OnDestroy run for it; no new messages are sent.</summary>
        internal bool m_Dying;

        /// <summary>Set when Destroy queued it for the end of the frame.</summary>
        internal bool m_DestroyQueued;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Copies a GameObject tree (or a component's tree, returning the copied component) under
        /// <paramref name="parent"/> (null: to the roots), keeping its local position.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            if (!IsAlive(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source is null)
            {
                throw new ArgumentException("Can't instantiate a " + original.GetType().Name);
            }
            Dictionary<Object, Object> map = Cloner.Clone(source, parent);
            return (T)map[original];
        }

        /// <summary>Destroys the object at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            if (IsAlive(obj) && !obj.m_DestroyQueued)
            {
                obj.m_DestroyQueued = true;
                PlayerLoop.QueueDestroy(obj);
            }
        }

        internal static bool IsAlive(Object obj)
        {
            return !(obj is null) && !obj.m_Destroyed;
        }

        public static implicit operator bool(Object obj)
        {
            return IsAlive(obj);
        }

        public static bool operator ==(Object a, Object b)
        {
            if (a is null || b is null)
            {
                return !IsAlive(a) && !IsAlive(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object))
            {
                return false;
            }
            return this == (Object)other;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }
}
