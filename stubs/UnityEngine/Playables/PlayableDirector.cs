// Stand-in for the Unity engine: PlayableDirector (plays a playable asset's graph over the stand-in's frames).
using System;
using System.Collections.Generic;

namespace UnityEngine.Playables
{
    public class PlayableDirector : Behaviour, IExposedPropertyTable
    {
        static readonly List<PlayableDirector> s_playing = new List<PlayableDirector>();
        static bool s_hooked;

        readonly Dictionary<Object, Object> m_bindings = new Dictionary<Object, Object>();
        readonly Dictionary<PropertyName, Object> m_references = new Dictionary<PropertyName, Object>();
        PlayableGraph m_graph;
        Playable m_root;
        PlayState m_state = PlayState.Paused;

        public event Action<PlayableDirector> played;
        public event Action<PlayableDirector> paused;
        public event Action<PlayableDirector> stopped;

        public PlayableAsset playableAsset { get; set; }
        public DirectorWrapMode extrapolationMode { get; set; } = DirectorWrapMode.Hold;
        public DirectorUpdateMode timeUpdateMode { get; set; } = DirectorUpdateMode.GameTime;
        public double time { get; set; }
        public double initialTime { get; set; }
        public PlayState state { get { return m_state; } }

        void SetState(PlayState value)
        {
            m_state = value;
            if (m_graph.m_data != null)
            {
                m_graph.m_data.playing = value == PlayState.Playing;
            }
        }
        public double duration { get { return playableAsset != null ? playableAsset.duration : 0.0; } }
        public PlayableGraph playableGraph { get { return m_graph; } }

        static void Hook()
        {
            if (!s_hooked)
            {
                s_hooked = true;
                EngineLoop.Updated += TickAll;
                EngineLoop.Resetting += s_playing.Clear;
            }
        }

        static void TickAll()
        {
            foreach (PlayableDirector d in s_playing.ToArray())
            {
                if (d == null || d.timeUpdateMode == DirectorUpdateMode.Manual)
                {
                    continue;
                }
                if (!d.isActiveAndEnabled)
                {
                    continue;
                }
                // DSPClock advances on Time.deltaTime here, the same as GameTime, unlike Unity,
                // which follows the audio DSP clock in that mode.
                d.Advance(d.timeUpdateMode == DirectorUpdateMode.UnscaledGameTime ? Time.unscaledDeltaTime : Time.deltaTime);
            }
        }

        void Advance(float dt)
        {
            time += dt;
            double end = duration;
            if (time >= end)
            {
                if (extrapolationMode == DirectorWrapMode.Loop && end > 0.0)
                {
                    time %= end;
                }
                else if (extrapolationMode == DirectorWrapMode.None)
                {
                    time = end;
                    Process(dt);
                    Stop();
                    return;
                }
                else
                {
                    time = end;
                }
            }
            Process(dt);
        }

        void Build()
        {
            if (m_graph.IsValid() || playableAsset == null)
            {
                return;
            }
            m_graph = PlayableGraph.Create();
            m_graph.m_data.resolver = this;
            m_root = playableAsset.CreatePlayable(m_graph, gameObject);
            if (m_root.m_node != null && m_root.m_node.behaviour != null && playableAsset.duration > 0.0)
            {
                m_root.m_node.duration = playableAsset.duration;
            }
            foreach (PlayableNode n in m_graph.m_data.nodes.ToArray())
            {
                if (n.behaviour != null)
                {
                    n.behaviour.OnGraphStart(new Playable(n));
                }
            }
        }

        void Process(float dt)
        {
            if (!m_graph.IsValid())
            {
                return;
            }
            // Every behaviour gets weight 1 and speed 1, unlike Unity, where FrameData.weight
            // carries the input weights of mixers along the path and effectiveSpeed carries the
            // playable speeds.
            FrameData info = new FrameData { deltaTime = dt, weight = 1f, effectiveSpeed = 1f };
            foreach (PlayableNode n in m_graph.m_data.nodes.ToArray())
            {
                if (n.behaviour == null || n.destroyed)
                {
                    continue;
                }
                Playable p = new Playable(n);
                bool on = time >= n.start && (time < n.start + n.duration || (time >= duration && n.start + n.duration >= duration && extrapolationMode == DirectorWrapMode.Hold));
                if (on && !n.active)
                {
                    n.active = true;
                    n.behaviour.OnBehaviourPlay(p, info);
                }
                else if (!on && n.active)
                {
                    n.active = false;
                    n.behaviour.OnBehaviourPause(p, info);
                }
                if (on)
                {
                    n.localTime = time - n.start;
                    // PrepareFrame and ProcessFrame run back to back for each node in turn, unlike
                    // Unity, which completes the PrepareFrame pass over the graph before any
                    // ProcessFrame call.
                    n.behaviour.PrepareFrame(p, info);
                    n.behaviour.ProcessFrame(p, info, n.bindingKey != null ? GetGenericBinding(n.bindingKey) : null);
                }
            }
        }

        public void Play()
        {
            Hook();
            Build();
            SetState(PlayState.Playing);
            if (!s_playing.Contains(this))
            {
                s_playing.Add(this);
            }
            Process(0f);
            played?.Invoke(this);
        }

        public void Play(PlayableAsset asset)
        {
            if (asset != playableAsset)
            {
                DestroyGraph();
                playableAsset = asset;
            }
            Play();
        }

        public void Pause()
        {
            if (m_state == PlayState.Playing)
            {
                SetState(PlayState.Paused);
                s_playing.Remove(this);
                paused?.Invoke(this);
            }
        }

        public void Resume()
        {
            if (m_graph.IsValid() && m_state == PlayState.Paused)
            {
                SetState(PlayState.Playing);
                s_playing.Add(this);
                played?.Invoke(this);
            }
        }

        public void Stop()
        {
            bool had = m_graph.IsValid();
            s_playing.Remove(this);
            SetState(PlayState.Paused);
            DestroyGraph();
            time = initialTime;
            if (had)
            {
                stopped?.Invoke(this);
            }
        }

        void DestroyGraph()
        {
            if (!m_graph.IsValid())
            {
                return;
            }
            FrameData info = new FrameData { weight = 1f, effectiveSpeed = 1f };
            List<PlayableNode> nodes = m_graph.m_data.nodes;
            foreach (PlayableNode n in nodes.ToArray())
            {
                if (n.behaviour != null && n.active)
                {
                    n.active = false;
                    n.behaviour.OnBehaviourPause(new Playable(n), info);
                }
            }
            foreach (PlayableNode n in nodes.ToArray())
            {
                if (n.behaviour != null)
                {
                    n.behaviour.OnGraphStop(new Playable(n));
                }
            }
            m_graph.Destroy();
            m_graph = new PlayableGraph();
            m_root = Playable.Null;
        }

        public void Evaluate()
        {
            Build();
            Process(0f);
        }

        public void SetGenericBinding(Object key, Object value)
        {
            if (!ReferenceEquals(key, null))
            {
                m_bindings[key] = value;
            }
        }

        public Object GetGenericBinding(Object key)
        {
            Object v;
            return !ReferenceEquals(key, null) && m_bindings.TryGetValue(key, out v) ? v : null;
        }

        public void SetReferenceValue(PropertyName id, Object value)
        {
            m_references[id] = value;
        }

        public Object GetReferenceValue(PropertyName id, out bool idValid)
        {
            Object v;
            idValid = m_references.TryGetValue(id, out v);
            return v;
        }
    }
}
