// Stand-in for the Unity engine: Animator, Animation, clips and controllers (state; a playing clip's events reach the scripts) and AnimationCurve (evaluated for real).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Motion : Object
    {
    }

    public class AnimationClip : Motion
    {
        readonly List<AnimationEvent> m_events = new List<AnimationEvent>();

        public float length { get; set; }
        public bool isLooping { get; set; }

        public AnimationEvent[] events
        {
            get { return m_events.ToArray(); }
            set { m_events.Clear(); if (value != null) m_events.AddRange(value); }
        }

        public void AddEvent(AnimationEvent evt)
        {
            m_events.Add(evt);
            m_events.Sort((a, b) => a.time.CompareTo(b.time));
        }
    }

    public class AnimationEvent
    {
        public float time { get; set; }
        public string functionName { get; set; } = "";
        public string stringParameter { get; set; } = "";
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public class Avatar : Object
    {
    }

    public struct AnimatorStateInfo
    {
        internal int m_hash;
        internal float m_normalizedTime;
        internal float m_length;
        internal bool m_loop;

        public float normalizedTime { get { return m_normalizedTime; } }
        public float length { get { return m_length; } }
        public bool loop { get { return m_loop; } }

        /// <summary>
        /// Only the plain name that was passed to Play matches, hashed by StringToHash; Unity also
        /// accepts the layer-qualified state path.
        /// </summary>
        public bool IsName(string name)
        {
            return Animator.StringToHash(name) == m_hash;
        }
    }

    public class Animator : Behaviour
    {
        static readonly List<Animator> s_playing = new List<Animator>();
        static bool s_hooked;

        readonly Dictionary<int, object> m_params = new Dictionary<int, object>();
        AnimatorStateInfo m_state;
        AnimationClip m_clip;
        float m_time;

        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }
        public bool keepAnimatorControllerStateOnDisable { get; set; }

        public static int StringToHash(string name)
        {
            int h = 0;
            foreach (char c in name ?? "")
            {
                h = h * 31 + c;
            }
            return h;
        }

        /// <summary>
        /// Any name is accepted, and a name never set, or set with another type, reads back as the
        /// type's default with no message; Unity warns that the parameter does not exist.
        /// </summary>
        T Param<T>(int id)
        {
            object v;
            return m_params.TryGetValue(id, out v) && v is T ? (T)v : default(T);
        }

        public void SetTrigger(string name) { m_params[StringToHash(name)] = true; }
        public void ResetTrigger(string name) { m_params[StringToHash(name)] = false; }
        public void SetBool(string name, bool value) { m_params[StringToHash(name)] = value; }
        public bool GetBool(string name) { return Param<bool>(StringToHash(name)); }
        public void SetFloat(string name, float value) { m_params[StringToHash(name)] = value; }
        public float GetFloat(string name) { return Param<float>(StringToHash(name)); }
        public void SetInteger(string name, int value) { m_params[StringToHash(name)] = value; }
        public int GetInteger(string name) { return Param<int>(StringToHash(name)); }

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }

        // Plays the controller's clip of that name; its events reach the object's scripts as the time passes them.
        public void Play(string stateName, int layer, float normalizedTime)
        {
            // The state is found only as a controller clip with the same name; Unity looks states
            // up in the controller's state machine, whose state names need not match clip names.
            m_clip = runtimeAnimatorController != null ? Array.Find(runtimeAnimatorController.animationClips, c => c != null && c.name == stateName) : null;
            m_state = new AnimatorStateInfo { m_hash = StringToHash(stateName), m_length = m_clip != null ? m_clip.length : 0f, m_loop = m_clip != null && m_clip.isLooping };
            m_time = float.IsInfinity(normalizedTime) || float.IsNaN(normalizedTime) ? 0f : normalizedTime * m_state.m_length;
            if (!s_hooked)
            {
                s_hooked = true;
                EngineLoop.Updated += TickAll;
                EngineLoop.Resetting += s_playing.Clear;
            }
            if (!s_playing.Contains(this))
            {
                s_playing.Add(this);
            }
        }

        static void TickAll()
        {
            foreach (Animator a in s_playing.ToArray())
            {
                if (a == null)
                {
                    s_playing.Remove(a);
                }
                else if (a.isActiveAndEnabled)
                {
                    a.Advance(Time.deltaTime * a.speed);
                }
            }
        }

        void Advance(float dt)
        {
            float len = m_state.m_length;
            if (m_clip == null || len <= 0f || dt <= 0f)
            {
                m_time += dt;
                return;
            }
            float from = m_time, to = m_time + dt;
            if (!m_state.m_loop)
            {
                // A non-looping clip holds at its length, so normalizedTime stops at 1; Unity
                // keeps increasing it past 1 after the state ends.
                to = Math.Min(to, len);
                if (from >= len)
                {
                    return;
                }
            }
            m_time = to;
            AnimationEvent[] evts = m_clip.events;
            for (float cycle = (float)Math.Floor(from / len) * len; cycle <= to && evts.Length > 0; cycle += len)
            {
                foreach (AnimationEvent e in evts)
                {
                    float t = cycle + e.time;
                    if ((t > from || (from == 0f && t == 0f)) && t <= to && gameObject != null)
                    {
                        // Only the string parameter is sent, and an empty one as no argument, with
                        // no error when nothing receives it; Unity chooses among the event's
                        // float, int, string and object parameters or the event itself by the
                        // receiving method's signature, and logs an error when there is no
                        // receiver.
                        gameObject.SendMessage(e.functionName, string.IsNullOrEmpty(e.stringParameter) ? null : e.stringParameter, SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
        }

        /// <summary>
        /// layerIndex is ignored and one state serves every layer, unlike Unity, which keeps a
        /// separate state for each layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo s = m_state;
            s.m_normalizedTime = s.m_length > 0f ? m_time / s.m_length : 0f;
            return s;
        }

        public void Rebind()
        {
            m_params.Clear();
            m_state = new AnimatorStateInfo();
            m_clip = null;
            m_time = 0f;
            s_playing.Remove(this);
        }
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationClip> m_clips = new Dictionary<string, AnimationClip>();

        public AnimationClip clip { get; set; }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip != null)
            {
                m_clips[newName] = clip;
            }
        }

        public AnimationClip GetClip(string name)
        {
            AnimationClip c;
            return m_clips.TryGetValue(name, out c) ? c : null;
        }
    }

    public enum WrapMode
    {
        Default = 0,
        Clamp = 1,
        Loop = 2,
        PingPong = 4
    }

    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value)
            : this(time, value, 0f, 0f)
        {
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    [Serializable]
    public class AnimationCurve
    {
        List<Keyframe> m_keys = new List<Keyframe>();

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public AnimationCurve()
        {
        }

        public Keyframe[] keys
        {
            get { return m_keys.ToArray(); }
            set
            {
                m_keys = new List<Keyframe>(value ?? new Keyframe[0]);
                m_keys.Sort((a, b) => a.time.CompareTo(b.time));
            }
        }

        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float t = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, t), new Keyframe(timeEnd, valueEnd, t, 0f));
        }

        float WrapTime(float time)
        {
            float t0 = m_keys[0].time, t1 = m_keys[m_keys.Count - 1].time, len = t1 - t0;
            WrapMode mode = time < t0 ? preWrapMode : time > t1 ? postWrapMode : WrapMode.Clamp;
            if (len <= 0f || (mode != WrapMode.Loop && mode != WrapMode.PingPong))
            {
                return Mathf.Clamp(time, t0, t1);
            }
            return t0 + (mode == WrapMode.Loop ? Mathf.Repeat(time - t0, len) : Mathf.PingPong(time - t0, len));
        }

        public float Evaluate(float time)
        {
            if (m_keys.Count == 0)
            {
                return 0f;
            }
            time = WrapTime(time);
            int i = 1;
            while (i < m_keys.Count - 1 && m_keys[i].time < time)
            {
                i++;
            }
            if (m_keys.Count == 1)
            {
                return m_keys[0].value;
            }
            Keyframe a = m_keys[i - 1], b = m_keys[i];
            float dt = b.time - a.time;
            if (dt <= 0f)
            {
                return b.value;
            }
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent))
            {
                return time < b.time ? a.value : b.value;
            }
            float s = (time - a.time) / dt, s2 = s * s, s3 = s2 * s;
            return (2f * s3 - 3f * s2 + 1f) * a.value + (s3 - 2f * s2 + s) * dt * a.outTangent
                + (-2f * s3 + 3f * s2) * b.value + (s3 - s2) * dt * b.inTangent;
        }
    }
}
