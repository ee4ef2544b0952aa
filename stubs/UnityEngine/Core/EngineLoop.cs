// Stand-in for the Unity engine: the frame loop and lifecycle the host drives (EngineLoop.Tick), not an engine class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> s_gameObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> s_invokes = new List<Invocation>();
        internal static readonly List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();
        internal static readonly List<Func<bool>> s_pollers = new List<Func<bool>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly object[] s_noArgs = new object[0];
        internal static int s_phase;

        public static bool QuitRequested { get; internal set; }

        // Hooks for other stand-ins that work per frame (tweens and the like).
        public static event Action Updated;
        public static event Action LateUpdated;
        public static event Action Resetting;

        /// <summary>
        /// A tick sends no FixedUpdate message and runs no physics or rendering step, unlike
        /// Unity's player loop.
        /// </summary>
        public static void Tick(float deltaTime)
        {
            Time.Advance(deltaTime);
            Poll();
            s_phase = 1;
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_live && !mb.m_started)
                {
                    mb.m_started = true;
                    Send(mb, "Start", true);
                }
            }
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_live && mb.m_started)
                {
                    Send(mb, "Update", false);
                }
            }
            RunInvokes();
            RunCoroutines(false);
            Raise(Updated);
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_live && mb.m_started)
                {
                    Send(mb, "LateUpdate", false);
                }
            }
            Raise(LateUpdated);
            s_phase = 2;
            RunCoroutines(true);
            s_phase = 0;
            RunDestroys();
            Input.EndFrame();
        }

        public static void Reset()
        {
            Raise(Resetting);
            s_coroutines.Clear();
            s_invokes.Clear();
            s_destroys.Clear();
            s_pollers.Clear();
            foreach (GameObject go in s_gameObjects.ToArray())
            {
                go.m_destroyed = true;
                foreach (Component c in go.m_components)
                {
                    c.m_destroyed = true;
                }
            }
            s_gameObjects.Clear();
            s_behaviours.Clear();
            QuitRequested = false;
            Time.ResetAll();
            Input.EndFrame();
            Input.Touches.Clear();
            Input.KeysHeld.Clear();
            SceneManagement.SceneManager.ResetAll();
            Application.ResetAll();
            PlayerPrefs.ResetAll();
            Resources.ResetAll();
            AssetBundle.ResetAll();
        }

        static void Raise(Action hook)
        {
            if (hook == null)
            {
                return;
            }
            foreach (Action a in hook.GetInvocationList())
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        public static void SendApplicationFocus(bool focus)
        {
            Application.RaiseFocus(focus);
            Broadcast("OnApplicationFocus", focus);
        }

        public static void SendApplicationPause(bool pause)
        {
            Broadcast("OnApplicationPause", pause);
        }

        internal static void Broadcast(string message, object arg)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_live)
                {
                    MethodInfo m = FindMessage(mb.GetType(), message, arg == null ? 0 : 1);
                    if (m != null)
                    {
                        Call(mb, m, arg == null ? null : new object[] { arg });
                    }
                }
            }
        }

        internal static void Poll()
        {
            foreach (Func<bool> p in s_pollers.ToArray())
            {
                bool done;
                try
                {
                    done = p();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    done = true;
                }
                if (done)
                {
                    s_pollers.Remove(p);
                }
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (!c.m_done && c.Ready(endOfFrame))
                {
                    c.Step();
                }
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }

        static void RunInvokes()
        {
            foreach (Invocation i in s_invokes.ToArray())
            {
                if (i.owner.m_destroyed)
                {
                    s_invokes.Remove(i);
                    continue;
                }
                if (Time.time < i.due || !s_invokes.Contains(i))
                {
                    continue;
                }
                if (i.rate > 0f)
                {
                    i.due += i.rate;
                }
                else
                {
                    s_invokes.Remove(i);
                }
                if (i.owner.isActiveAndEnabled || i.rate <= 0f)
                {
                    MethodInfo m = FindMessage(i.owner.GetType(), i.method, 0);
                    if (m != null)
                    {
                        Call(i.owner, m, null);
                    }
                }
            }
        }

        internal sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public float rate;
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (c.m_owner == mb)
                {
                    c.Stop();
                }
            }
        }

        internal static MethodInfo FindMessage(Type type, string name, int argCount)
        {
            (Type, string, int) key = (type, name, argCount);
            MethodInfo found;
            if (s_methods.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == argCount && !m.IsGenericMethodDefinition)
                    {
                        found = m;
                        break;
                    }
                }
                if (found != null)
                {
                    break;
                }
            }
            s_methods[key] = found;
            return found;
        }

        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args ?? s_noArgs);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        static void Send(MonoBehaviour mb, string message, bool mayBeCoroutine)
        {
            MethodInfo m = FindMessage(mb.GetType(), message, 0);
            if (m == null)
            {
                return;
            }
            object r = Call(mb, m, null);
            if (mayBeCoroutine && r is IEnumerator && mb.m_gameObject.activeInHierarchy)
            {
                mb.StartCoroutine((IEnumerator)r);
            }
        }

        internal static void Awaken(MonoBehaviour mb)
        {
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                s_behaviours.Add(mb);
                Send(mb, "Awake", false);
            }
            if (mb.m_enabled && !mb.m_destroyed && mb.m_gameObject.activeInHierarchy)
            {
                Enable(mb);
            }
        }

        internal static void Enable(MonoBehaviour mb)
        {
            if (!mb.m_awoken)
            {
                Awaken(mb);
                return;
            }
            if (!mb.m_live)
            {
                mb.m_live = true;
                Send(mb, "OnEnable", false);
            }
        }

        internal static void Disable(MonoBehaviour mb, bool deactivated)
        {
            if (mb.m_live)
            {
                mb.m_live = false;
                Send(mb, "OnDisable", false);
            }
            if (deactivated)
            {
                StopCoroutines(mb);
            }
        }

        // Sends a message to the awoken scripts of an active object (and of its subtree).
        internal static void Notify(GameObject go, string message, bool recursive)
        {
            if (go == null || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.m_awoken && !mb.m_destroyed)
                {
                    MethodInfo m = FindMessage(mb.GetType(), message, 0);
                    if (m != null)
                    {
                        Call(mb, m, null);
                    }
                }
            }
            if (recursive)
            {
                foreach (Transform child in go.m_transform.m_children.ToArray())
                {
                    Notify(child.m_gameObject, message, true);
                }
            }
        }

        internal static void ActivityChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (now == wasActive)
            {
                return;
            }
            Walk(go, now, true);
        }

        static void Walk(GameObject go, bool activate, bool root)
        {
            if ((!root && !go.m_activeSelf) || go.m_destroyed)
            {
                return;
            }
            foreach (Component c in go.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_destroyed)
                {
                    continue;
                }
                if (activate)
                {
                    if (go.activeInHierarchy)
                    {
                        Awaken(mb);
                    }
                }
                else
                {
                    Disable(mb, true);
                }
            }
            foreach (Transform child in go.m_transform.m_children.ToArray())
            {
                Walk(child.m_gameObject, activate, false);
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        static void RunDestroys()
        {
            foreach (KeyValuePair<Object, float> d in s_destroys.ToArray())
            {
                if (d.Value <= Time.time)
                {
                    s_destroys.Remove(d);
                    DestroyNow(d.Key);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_destroyed)
            {
                return;
            }
            GameObject go = obj as GameObject;
            if (go != null)
            {
                Transform parent = go.m_transform.m_parent;
                DestroyTree(go);
                if (parent != null)
                {
                    parent.m_children.Remove(go.m_transform);
                }
                return;
            }
            Component c = obj as Component;
            if (c is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted; destroy the game object instead.");
                return;
            }
            if (c != null)
            {
                DestroyComponent(c);
                c.m_gameObject.m_components.Remove(c);
                return;
            }
            MethodInfo m = FindMessage(obj.GetType(), "OnDestroy", 0);
            obj.m_destroyed = true;
            if (m != null && obj is ScriptableObject)
            {
                Call(obj, m, null);
            }
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.m_transform.m_children.ToArray())
            {
                DestroyTree(child.m_gameObject);
            }
            foreach (Component c in go.m_components.ToArray())
            {
                DestroyComponent(c);
            }
            go.m_destroyed = true;
            s_gameObjects.Remove(go);
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                Disable(mb, true);
                s_invokes.RemoveAll(i => i.owner == mb);
                if (mb.m_awoken)
                {
                    Send(mb, "OnDestroy", false);
                }
                s_behaviours.Remove(mb);
            }
            c.m_destroyed = true;
        }
    }
}
