// Stand-in for the DOTween library: the DOTween entry class and the hidden runner that steps tweens each frame.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;
using Num = System.Numerics.Vector4;

namespace DG.Tweening
{
    /// <summary>
    /// Keeps every live tween in one static list and packs each value into a four-float vector. The
    /// first registration creates a hidden, persistent object whose Update advances each playing
    /// tween that has no parent, by scaled or unscaled frame time times its timeScale. Killed
    /// tweens and tweens with a parent are then dropped from the list, and destroying that object
    /// empties it. Kill, KillAll and CompleteAll act only on tweens without a parent and return how
    /// many they touched.
    /// </summary>
    public static class DOTween
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();
        static Runner s_Runner;

        sealed class Runner : MonoBehaviour
        {
            void Update()
            {
                foreach (Tween t in s_Tweens.ToArray())
                {
                    if (!t.killed && t.playing && !t.completed && t.parent == null)
                    {
                        t.Goto(t.position + (t.independent ? Time.unscaledDeltaTime : Time.deltaTime) * t.timeScale);
                    }
                }
                s_Tweens.RemoveAll(t => t.killed || t.parent != null);
            }

            void OnDestroy()
            {
                if (s_Runner == this)
                {
                    s_Tweens.Clear();
                    s_Runner = null;
                }
            }
        }

        internal static T Register<T>(T t) where T : Tween
        {
            if (s_Runner == null)
            {
                s_Tweens.Clear();
                GameObject go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Runner = go.AddComponent<Runner>();
            }
            s_Tweens.Add(t);
            return t;
        }

        internal static Tweener Make(object target, Func<Num> getter, Action<Num> setter, Num endValue, float duration)
        {
            Tweener t = new Tweener();
            return Setup(t, target, getter, setter, endValue, duration);
        }

        internal static T Setup<T>(T t, object target, Func<Num> getter, Action<Num> setter, Num endValue, float duration) where T : Tweener
        {
            t.target = target;
            t.getter = getter;
            t.setter = setter;
            t.endRaw = endValue;
            t.duration = duration;
            return Register(t);
        }

        internal static Num ToNum(object o)
        {
            if (o is Vector3)
            {
                Vector3 v = (Vector3)o;
                return new Num(v.x, v.y, v.z, 0f);
            }
            if (o is Vector2)
            {
                Vector2 v = (Vector2)o;
                return new Num(v.x, v.y, 0f, 0f);
            }
            if (o is Color)
            {
                Color c = (Color)o;
                return new Num(c.r, c.g, c.b, c.a);
            }
            return o is IConvertible ? new Num(Convert.ToSingle(o), 0f, 0f, 0f) : Num.Zero;
        }

        internal static Vector3 V3(Num n)
        {
            return new Vector3(n.X, n.Y, n.Z);
        }

        internal static Vector2 V2(Num n)
        {
            return new Vector2(n.X, n.Y);
        }

        internal static Color C(Num n)
        {
            return new Color(n.X, n.Y, n.Z, n.W);
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Make(null, () => ToNum(getter()), v => setter(v.X), ToNum(endValue), duration);
        }

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Make(null, () => ToNum(getter()), v => setter(V2(v)), ToNum(endValue), duration);
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Make(null, () => ToNum(getter()), v => setter(V3(v)), ToNum(endValue), duration);
        }

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Make(null, () => ToNum(getter()), v => setter(C(v)), ToNum(endValue), duration);
        }

        // A virtual tween: calls the setter with values from fromValue to endValue.
        public static Tweener To(DOSetter<float> setter, float fromValue, float endValue, float duration)
        {
            return Make(null, () => ToNum(fromValue), v => setter(v.X), ToNum(endValue), duration);
        }

        public static Sequence Sequence()
        {
            return Register(new Sequence());
        }

        public static int Kill(object targetOrId, bool complete = false)
        {
            int n = 0;
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (!t.killed && t.parent == null && targetOrId != null && (targetOrId.Equals(t.target) || targetOrId.Equals(t.id)))
                {
                    t.Kill(complete);
                    n++;
                }
            }
            return n;
        }

        public static int KillAll(bool complete = false)
        {
            int n = 0;
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (!t.killed && t.parent == null)
                {
                    t.Kill(complete);
                    n++;
                }
            }
            return n;
        }

        public static int CompleteAll()
        {
            int n = 0;
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (!t.killed && t.parent == null && !t.completed && t.loops >= 0)
                {
                    t.Complete();
                    n++;
                }
            }
            return n;
        }
    }
}
