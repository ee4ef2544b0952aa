// Stand-in for the Unity engine: Animator, Animation, clips, controllers, curves and gradients (state holders; curves evaluate for real).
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
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; }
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
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
        public SendMessageOptions messageOptions { get; set; }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
    }

    public class Avatar : Object
    {
        public bool isValid { get { return true; } }
        public bool isHuman { get; set; }
    }

    public struct AnimatorStateInfo
    {
        internal int m_hash;
        internal float m_normalizedTime;
        internal float m_length;
        internal bool m_loop;

        public int fullPathHash { get { return m_hash; } }
        public int shortNameHash { get { return m_hash; } }
        public float normalizedTime { get { return m_normalizedTime; } }
        public float length { get { return m_length; } }
        public bool loop { get { return m_loop; } }
        public float speed { get { return 1f; } }

        public bool IsName(string name)
        {
            return Animator.StringToHash(name) == m_hash;
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> m_params = new Dictionary<int, object>();
        AnimatorStateInfo m_state;
        float m_stateStart;

        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }
        public bool applyRootMotion { get; set; }
        public bool keepAnimatorControllerStateOnDisable { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public bool isInitialized { get { return runtimeAnimatorController != null; } }
        public int layerCount { get { return 1; } }

        public static int StringToHash(string name)
        {
            int h = 0;
            foreach (char c in name ?? "")
            {
                h = h * 31 + c;
            }
            return h;
        }

        T Param<T>(int id)
        {
            object v;
            return m_params.TryGetValue(id, out v) && v is T ? (T)v : default(T);
        }

        public void SetTrigger(string name) { m_params[StringToHash(name)] = true; }
        public void SetTrigger(int id) { m_params[id] = true; }
        public void ResetTrigger(string name) { m_params[StringToHash(name)] = false; }
        public void ResetTrigger(int id) { m_params[id] = false; }
        public void SetBool(string name, bool value) { m_params[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_params[id] = value; }
        public bool GetBool(string name) { return Param<bool>(StringToHash(name)); }
        public bool GetBool(int id) { return Param<bool>(id); }
        public void SetFloat(string name, float value) { m_params[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_params[id] = value; }
        public float GetFloat(string name) { return Param<float>(StringToHash(name)); }
        public float GetFloat(int id) { return Param<float>(id); }
        public void SetInteger(string name, int value) { m_params[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_params[id] = value; }
        public int GetInteger(string name) { return Param<int>(StringToHash(name)); }
        public int GetInteger(int id) { return Param<int>(id); }

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            AnimationClip clip = null;
            if (runtimeAnimatorController != null)
            {
                clip = Array.Find(runtimeAnimatorController.animationClips, c => c != null && c.name == stateName);
            }
            m_state = new AnimatorStateInfo { m_hash = StringToHash(stateName), m_length = clip != null ? clip.length : 0f, m_loop = clip != null && clip.isLooping };
            m_stateStart = Time.time - (float.IsInfinity(normalizedTime) ? 0f : normalizedTime) * m_state.m_length / (speed != 0f ? speed : 1f);
        }

        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo s = m_state;
            s.m_normalizedTime = s.m_length > 0f ? (Time.time - m_stateStart) * speed / s.m_length : 0f;
            return s;
        }

        public void Rebind()
        {
            m_params.Clear();
            m_state = new AnimatorStateInfo();
            m_stateStart = Time.time;
        }
    }

    public class Animation : Behaviour, System.Collections.IEnumerable
    {
        readonly Dictionary<string, AnimationClip> m_clips = new Dictionary<string, AnimationClip>();
        string m_playing;

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { return m_playing != null; } }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip != null)
            {
                m_clips[newName] = clip;
            }
        }

        public void RemoveClip(string clipName)
        {
            m_clips.Remove(clipName);
        }

        public AnimationClip GetClip(string name)
        {
            AnimationClip c;
            return m_clips.TryGetValue(name, out c) ? c : null;
        }

        public int GetClipCount()
        {
            return m_clips.Count;
        }

        public bool Play()
        {
            if (clip == null)
            {
                return false;
            }
            m_playing = clip.name;
            return true;
        }

        public bool Play(string animation)
        {
            if (!m_clips.ContainsKey(animation))
            {
                return false;
            }
            m_playing = animation;
            return true;
        }

        public bool IsPlaying(string name)
        {
            return m_playing == name;
        }

        public void Stop()
        {
            m_playing = null;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_clips.Values.GetEnumerator();
        }
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public enum AnimatorCullingMode
    {
        AlwaysAnimate,
        CullUpdateTransforms,
        CullCompletely
    }

    public enum AnimatorUpdateMode
    {
        Normal,
        AnimatePhysics,
        UnscaledTime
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

        public int length { get { return m_keys.Count; } }
        public Keyframe this[int index] { get { return m_keys[index]; } }
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }

        public int AddKey(float time, float value)
        {
            return AddKey(new Keyframe(time, value));
        }

        public int AddKey(Keyframe key)
        {
            int i = m_keys.FindIndex(k => k.time >= key.time);
            if (i >= 0 && m_keys[i].time == key.time)
            {
                return -1;
            }
            i = i < 0 ? m_keys.Count : i;
            m_keys.Insert(i, key);
            return i;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float t = timeEnd != timeStart ? (valueEnd - valueStart) / (timeEnd - timeStart) : 0f;
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, t), new Keyframe(timeEnd, valueEnd, t, 0f));
        }

        public static AnimationCurve Constant(float timeStart, float timeEnd, float value)
        {
            return new AnimationCurve(new Keyframe(timeStart, value), new Keyframe(timeEnd, value));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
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
