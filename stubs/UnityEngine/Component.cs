// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// components, behaviours and scripts.
namespace UnityEngine
{
    /// <summary>A part attached to a GameObject.</summary>
    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return m_GameObject.transform; }
        }

        /// <summary>The name of the GameObject it is attached to.</summary>
        public override string name
        {
            get { return m_GameObject.name; }
            set { m_GameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }
    }

    /// <summary>A component that can be enabled or disabled.</summary>
    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        /// <summary>Awake has been sent.</summary>
        internal bool m_Awoken;

        /// <summary>Start has been sent.</summary>
        internal bool m_Started;

        /// <summary>OnEnable was the last of OnEnable/OnDisable sent: the behaviour is running.</summary>
        internal bool m_Running;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    Messages.Refresh(this);
                }
            }
        }
    }

    /// <summary>Base of the scripts; receives Awake, OnEnable, Start, Update, OnDisable and OnDestroy.</summary>
    public class MonoBehaviour : Behaviour
    {
    }
}
