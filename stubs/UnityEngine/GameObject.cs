// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// a node of the object tree holding its components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// An object in the world: a name, an active flag, a Transform and components. New objects
    /// are roots of the world until they get a parent.
    /// </summary>
    public sealed class GameObject : Object
    {
        private readonly List<Component> m_Components = new List<Component>();
        private readonly Transform m_Transform;
        internal bool m_ActiveSelf = true;

        /// <summary>Part of a loaded prefab asset: outside the world, never active, sent no messages.</summary>
        internal readonly bool m_IsAsset;

        public GameObject(string name) : this(name, false)
        {
        }

        /// <summary>An asset object (see PrefabLoader) stays out of the world's roots.</summary>
        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            m_IsAsset = isAsset;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (!isAsset)
            {
                PlayerLoop.AddRoot(this);
            }
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = m_Transform.parent;
                return !m_IsAsset && m_ActiveSelf && (parent is null || parent.gameObject.activeInHierarchy);
            }
        }

        /// <summary>Components in the order they were added, the Transform first.</summary>
        internal List<Component> Components
        {
            get { return m_Components; }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf != value)
            {
                m_ActiveSelf = value;
                Messages.RefreshTree(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Adds the required components first, then the component, then sends Awake/OnEnable if active.</summary>
        internal Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(require.RequiredType) is null)
                {
                    AddComponent(require.RequiredType);
                }
            }
            Component component = CreateComponent(type);
            if (component is Behaviour behaviour)
            {
                Messages.Refresh(behaviour);
            }
            return component;
        }

        /// <summary>Creates and attaches a component without sending messages.</summary>
        internal Component CreateComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.m_GameObject = this;
            m_Components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in m_Components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>The components of type T on this object and all below it, depth first; with
        /// <paramref name="includeInactive"/> false, inactive objects are skipped.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            CollectComponents(this, includeInactive, found);
            return found.ToArray();
        }

        private static void CollectComponents<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component component in go.m_Components)
            {
                if (component is T match)
                {
                    found.Add(match);
                }
            }
            foreach (Transform child in go.m_Transform.Children)
            {
                CollectComponents(child.gameObject, includeInactive, found);
            }
        }

        /// <summary>Finds a component by its class name (or full name).</summary>
        public Component GetComponent(string type)
        {
            foreach (Component component in m_Components)
            {
                Type t = component.GetType();
                if (t.Name == type || t.FullName == type)
                {
                    return component;
                }
            }
            return null;
        }

        internal Component GetComponent(Type type)
        {
            foreach (Component component in m_Components)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return null;
        }
    }
}
