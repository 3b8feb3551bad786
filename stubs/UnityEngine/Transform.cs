// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// the parent/child links and position of a GameObject (no rotation or scale).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Place of a GameObject in the tree, and its position (world = parent's + local).</summary>
    public sealed class Transform : Component
    {
        private readonly List<Transform> m_Children = new List<Transform>();
        private Transform m_Parent;
        /// <summary>Saved with the object, so a prefab can place it.</summary>
        [SerializeField]
        private Vector3 m_LocalPosition;

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return m_Parent; }
        }

        /// <summary>The topmost Transform above this one (itself if it has no parent).</summary>
        public Transform root
        {
            get
            {
                Transform t = this;
                while (!(t.m_Parent is null))
                {
                    t = t.m_Parent;
                }
                return t;
            }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Vector3 position
        {
            get { return m_Parent is null ? m_LocalPosition : m_Parent.position + m_LocalPosition; }
            set { m_LocalPosition = m_Parent is null ? value : value - m_Parent.position; }
        }

        /// <summary>Maps world points to local ones: a move by minus the position (no rotation or scale here).</summary>
        public Matrix4x4 worldToLocalMatrix
        {
            get
            {
                Vector3 p = position;
                return new Matrix4x4 { m00 = 1f, m11 = 1f, m22 = 1f, m33 = 1f, m03 = -p.x, m13 = -p.y, m23 = -p.z };
            }
        }

        internal List<Transform> Children
        {
            get { return m_Children; }
        }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        /// <summary>Moves the object under <paramref name="parent"/> (null: to the roots).</summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, m_Parent))
            {
                return;
            }
            for (Transform t = parent; !(t is null); t = t.m_Parent)
            {
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("Can't make " + name + " a child of itself or of its own child.");
                    return;
                }
            }
            Vector3 world = position;
            Relink(parent);
            if (worldPositionStays)
            {
                position = world;
            }
            Messages.RefreshTree(gameObject);
        }

        /// <summary>Changes the parent link only: no messages, position unchanged.</summary>
        internal void Relink(Transform parent)
        {
            Unlink();
            m_Parent = parent;
            if (parent is null)
            {
                PlayerLoop.AddRoot(gameObject);
            }
            else
            {
                parent.m_Children.Add(this);
            }
        }

        /// <summary>Takes the object out of its parent's children or out of the roots.</summary>
        internal void Unlink()
        {
            if (m_Parent is null)
            {
                PlayerLoop.RemoveRoot(gameObject);
            }
            else
            {
                m_Parent.m_Children.Remove(this);
            }
            m_Parent = null;
        }
    }
}
