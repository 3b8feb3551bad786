// Plain stand-in for the Unity engine, written for this project (not Unity's code):
// the world's root objects and the frame loop the host program drives.
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Runs frames: advances Time, sends Start once and Update every frame to running scripts,
    /// then carries out the destroys queued during the frame.
    /// </summary>
    public static class PlayerLoop
    {
        private static readonly List<GameObject> s_Roots = new List<GameObject>();
        private static readonly List<Object> s_Destroys = new List<Object>();

        /// <summary>Runs one frame of <paramref name="deltaTime"/> seconds.</summary>
        public static void RunFrame(float deltaTime)
        {
            Time.Advance(deltaTime);
            List<Behaviour> scripts = RunningScripts();
            bool started = false;
            foreach (Behaviour behaviour in scripts)
            {
                if (behaviour.m_Running && !behaviour.m_Started)
                {
                    behaviour.m_Started = true;
                    started = true;
                    Messages.Send(behaviour, "Start");
                }
            }
            if (started)
            {
                // Only a Start can have changed the world since the walk: walk it again.
                scripts = RunningScripts();
            }
            foreach (Behaviour behaviour in scripts)
            {
                if (behaviour.m_Running && behaviour.m_Started)
                {
                    Messages.Send(behaviour, "Update");
                }
            }
            RunDestroys();
        }

        /// <summary>
        /// Runs frames until Application.Quit is called or <paramref name="maxFrames"/> frames
        /// have run (no limit if negative); returns the number of frames run. With
        /// <paramref name="realTime"/> each frame lasts at least <paramref name="deltaTime"/>
        /// seconds of real time.
        /// </summary>
        public static int Run(float deltaTime, int maxFrames, bool realTime = false)
        {
            int frames = 0;
            Stopwatch clock = Stopwatch.StartNew();
            while (!Application.s_QuitRequested && (maxFrames < 0 || frames < maxFrames))
            {
                RunFrame(deltaTime);
                frames++;
                if (realTime)
                {
                    int wait = (int)(frames * deltaTime * 1000f - clock.ElapsedMilliseconds);
                    if (wait > 0)
                    {
                        Thread.Sleep(wait);
                    }
                }
            }
            return frames;
        }

        /// <summary>Destroys every object at once and clears Time and the quit flag.</summary>
        public static void Reset()
        {
            for (int pass = 0; pass < 10 && (s_Roots.Count > 0 || s_Destroys.Count > 0); pass++)
            {
                foreach (GameObject root in s_Roots.ToArray())
                {
                    DestroyNow(root);
                }
                RunDestroys();
            }
            s_Roots.Clear();
            s_Destroys.Clear();
            Time.Reset();
            Application.s_QuitRequested = false;
        }

        internal static void AddRoot(GameObject go)
        {
            s_Roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go)
        {
            s_Roots.Remove(go);
        }

        internal static void QueueDestroy(Object obj)
        {
            s_Destroys.Add(obj);
        }

        private static List<Behaviour> RunningScripts()
        {
            var scripts = new List<Behaviour>();
            foreach (GameObject root in s_Roots.ToArray())
            {
                foreach (MonoBehaviour script in root.GetComponentsInChildren<MonoBehaviour>(true))
                {
                    if (script.m_Running)
                    {
                        scripts.Add(script);
                    }
                }
            }
            return scripts;
        }

        private static void RunDestroys()
        {
            while (s_Destroys.Count > 0)
            {
                Object obj = s_Destroys[0];
                s_Destroys.RemoveAt(0);
                DestroyNow(obj);
            }
        }

        private static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed || obj.m_Dying)
            {
                return;
            }
            if (obj is GameObject go)
            {
                DestroyTree(go);
            }
            else if (obj is Transform transform)
            {
                Debug.LogError("Can't destroy the Transform of " + transform.name + "; destroy its GameObject.");
                obj.m_DestroyQueued = false;
            }
            else if (obj is Component component)
            {
                component.m_Dying = true;
                SendGoodbye(component, "OnDisable");
                SendGoodbye(component, "OnDestroy");
                component.gameObject.Components.Remove(component);
                component.m_Destroyed = true;
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        /// <summary>OnDisable to running scripts, then OnDestroy to awoken ones, then unlinks the tree.</summary>
        private static void DestroyTree(GameObject root)
        {
            var tree = new List<GameObject>();
            CollectTree(root, tree);
            foreach (GameObject go in tree)
            {
                go.m_Dying = true;
            }
            foreach (string message in new[] { "OnDisable", "OnDestroy" })
            {
                foreach (GameObject go in tree)
                {
                    foreach (Component component in go.Components.ToArray())
                    {
                        SendGoodbye(component, message);
                    }
                }
            }
            root.transform.Unlink();
            foreach (GameObject go in tree)
            {
                foreach (Component component in go.Components)
                {
                    component.m_Destroyed = true;
                }
                go.m_Destroyed = true;
            }
        }

        private static void CollectTree(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform child in go.transform.Children)
            {
                CollectTree(child.gameObject, tree);
            }
        }

        private static void SendGoodbye(Component component, string message)
        {
            if (!(component is Behaviour behaviour) || behaviour.m_Destroyed)
            {
                return;
            }
            if (message == "OnDisable" && behaviour.m_Running)
            {
                behaviour.m_Running = false;
                Messages.Send(behaviour, message);
            }
            else if (message == "OnDestroy" && behaviour.m_Awoken)
            {
                Messages.Send(behaviour, message);
            }
        }
    }
}
