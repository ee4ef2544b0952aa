// Stand-in for the Unity engine: UnityEngine.Playables (graphs of script playables, driven by PlayableDirector).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct PropertyName : IEquatable<PropertyName>
    {
        readonly string m_name;

        public PropertyName(string name)
        {
            m_name = name ?? "";
        }

        public static implicit operator PropertyName(string name) { return new PropertyName(name); }
        public static bool operator ==(PropertyName a, PropertyName b) { return a.Equals(b); }
        public static bool operator !=(PropertyName a, PropertyName b) { return !a.Equals(b); }

        public bool Equals(PropertyName other) { return (m_name ?? "") == (other.m_name ?? ""); }
        public override int GetHashCode() { return (m_name ?? "").GetHashCode(); }
        public override string ToString() { return m_name ?? ""; }
    }

    public interface IExposedPropertyTable
    {
        void SetReferenceValue(PropertyName id, Object value);
        Object GetReferenceValue(PropertyName id, out bool idValid);
    }

    [Serializable]
    public struct ExposedReference<T> where T : Object
    {
        public PropertyName exposedName;
        public Object defaultValue;

        public T Resolve(IExposedPropertyTable resolver)
        {
            if (resolver != null)
            {
                bool valid;
                Object v = resolver.GetReferenceValue(exposedName, out valid);
                if (valid)
                {
                    return v as T;
                }
            }
            return defaultValue as T;
        }
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState
    {
        Paused,
        Playing
    }

    public enum DirectorWrapMode
    {
        Hold,
        Loop,
        None
    }

    public enum DirectorUpdateMode
    {
        DSPClock,
        GameTime,
        UnscaledGameTime,
        Manual
    }

    public struct FrameData
    {
        public float deltaTime { get; internal set; }
        public float weight { get; internal set; }
        public float effectiveSpeed { get; internal set; }
    }

    public abstract class PlayableAsset : ScriptableObject
    {
        /// <summary>
        /// The default duration here is 0, unlike Unity, whose PlayableAsset.duration defaults to
        /// positive infinity.
        /// </summary>
        public virtual double duration { get { return 0.0; } }
        public abstract Playable CreatePlayable(PlayableGraph graph, GameObject owner);
    }

    public abstract class PlayableBehaviour
    {
        public virtual void OnGraphStart(Playable playable) { }
        public virtual void OnGraphStop(Playable playable) { }
        public virtual void OnPlayableCreate(Playable playable) { }
        public virtual void OnPlayableDestroy(Playable playable) { }
        public virtual void OnBehaviourPlay(Playable playable, FrameData info) { }
        public virtual void OnBehaviourPause(Playable playable, FrameData info) { }
        public virtual void PrepareFrame(Playable playable, FrameData info) { }
        public virtual void ProcessFrame(Playable playable, FrameData info, object playerData) { }
    }

    internal sealed class PlayableNode
    {
        public GraphData graph;
        public PlayableBehaviour behaviour;
        public double start;
        public double duration = double.MaxValue;
        public double localTime;
        public Object bindingKey;
        public bool active;
        public bool destroyed;
    }

    internal sealed class GraphData
    {
        public IExposedPropertyTable resolver;
        public bool playing;
        public readonly List<PlayableNode> nodes = new List<PlayableNode>();
        public bool destroyed;
    }

    public struct Playable
    {
        internal readonly PlayableNode m_node;

        internal Playable(PlayableNode node)
        {
            m_node = node;
        }

        public static Playable Null { get { return new Playable(null); } }

        public static Playable Create(PlayableGraph graph, int inputCount = 0)
        {
            // inputCount is ignored, and the playable has no inputs and no behaviour, unlike
            // Unity, which creates that many input ports.
            return new Playable(graph.NewNode(null));
        }
    }

    public static class PlayableExtensions
    {
        public static double GetTime(this Playable playable)
        {
            return playable.m_node != null ? playable.m_node.localTime : 0.0;
        }
    }

    public struct ScriptPlayable<T> where T : PlayableBehaviour, new()
    {
        readonly PlayableNode m_node;

        ScriptPlayable(PlayableNode node)
        {
            m_node = node;
        }

        public static ScriptPlayable<T> Create(PlayableGraph graph, T template, int inputCount = 0)
        {
            // The template instance itself becomes the node's behaviour, so nodes created from one
            // template share it, unlike Unity, which clones the template for each playable.
            PlayableNode node = graph.NewNode(template ?? new T());
            node.behaviour.OnPlayableCreate(new Playable(node));
            return new ScriptPlayable<T>(node);
        }

        public static implicit operator Playable(ScriptPlayable<T> p) { return new Playable(p.m_node); }
    }

    public struct PlayableGraph
    {
        internal readonly GraphData m_data;

        internal PlayableGraph(GraphData data)
        {
            m_data = data;
        }

        public static PlayableGraph Create()
        {
            return new PlayableGraph(new GraphData());
        }

        internal PlayableNode NewNode(PlayableBehaviour behaviour)
        {
            if (m_data == null)
            {
                throw new InvalidOperationException("The playable graph is invalid.");
            }
            PlayableNode node = new PlayableNode { graph = m_data, behaviour = behaviour };
            m_data.nodes.Add(node);
            return node;
        }

        public bool IsValid() { return m_data != null && !m_data.destroyed; }
        public bool IsPlaying() { return m_data != null && !m_data.destroyed && m_data.playing; }
        public IExposedPropertyTable GetResolver() { return m_data != null ? m_data.resolver : null; }

        public void Destroy()
        {
            if (m_data == null || m_data.destroyed)
            {
                return;
            }
            m_data.destroyed = true;
            foreach (PlayableNode n in m_data.nodes)
            {
                n.destroyed = true;
                if (n.behaviour != null)
                {
                    n.behaviour.OnPlayableDestroy(new Playable(n));
                }
            }
        }
    }
}
