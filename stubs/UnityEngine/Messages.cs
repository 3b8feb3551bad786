// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// sends the script messages by reflection and keeps Awake/OnEnable/OnDisable in step with the
// active and enabled flags.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Script messages: parameterless instance methods found by name, public or private.</summary>
    internal static class Messages
    {
        private static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls the message on a script; an exception it throws is logged.</summary>
        internal static void Send(Behaviour behaviour, string message)
        {
            if (!(behaviour is MonoBehaviour))
            {
                return;
            }
            MethodInfo method = Find(behaviour.GetType(), message);
            if (method is null)
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException ?? e);
            }
        }

        private static MethodInfo Find(Type type, string message)
        {
            if (!s_Methods.TryGetValue((type, message), out MethodInfo method))
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (Type t = type; method is null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(message, flags, null, Type.EmptyTypes, null);
                }
                s_Methods[(type, message)] = method;
            }
            return method;
        }

        /// <summary>
        /// Sends Awake the first time the object is active in the hierarchy, then OnEnable or
        /// OnDisable if the running state (active, enabled, alive) changed.
        /// </summary>
        internal static void Refresh(Behaviour behaviour)
        {
            GameObject go = behaviour.gameObject;
            if (behaviour.m_Dying || behaviour.m_Destroyed || go.m_Dying || go.m_Destroyed)
            {
                return;
            }
            if (!behaviour.m_Awoken && go.activeInHierarchy)
            {
                behaviour.m_Awoken = true;
                Send(behaviour, "Awake");
            }
            bool running = behaviour.m_Awoken && behaviour.m_Enabled && go.activeInHierarchy;
            if (running != behaviour.m_Running)
            {
                behaviour.m_Running = running;
                Send(behaviour, running ? "OnEnable" : "OnDisable");
            }
        }

        /// <summary>Refreshes every behaviour of the object and of its children.</summary>
        internal static void RefreshTree(GameObject go)
        {
            foreach (Component component in go.Components.ToArray())
            {
                if (component is Behaviour behaviour)
                {
                    Refresh(behaviour);
                }
            }
            foreach (Transform child in go.transform.Children.ToArray())
            {
                RefreshTree(child.gameObject);
            }
        }
    }
}
