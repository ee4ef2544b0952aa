// Stand-in for the Unity engine's timeline package: a timeline of tracks holding clips of playable assets.
using System.Collections.Generic;
using UnityEngine.Playables;

namespace UnityEngine.Timeline
{
    /// <summary>
    /// Tracks hold clips, and the timeline's duration is the latest clip end. CreatePlayable makes
    /// each clip's playable with its start, its duration and its track as binding key. Unlike
    /// Unity, it then returns a bare playable with no mixers joining them.
    /// </summary>
    public class TimelineAsset : PlayableAsset
    {
        [SerializeField] List<TrackAsset> m_Tracks = new List<TrackAsset>();

        public override double duration
        {
            get
            {
                double d = 0.0;
                foreach (TrackAsset t in m_Tracks)
                {
                    foreach (TimelineClip c in t.GetClips())
                    {
                        d = System.Math.Max(d, c.end);
                    }
                }
                return d;
            }
        }

        public IEnumerable<TrackAsset> GetOutputTracks() { return m_Tracks.ToArray(); }

        public T CreateTrack<T>(string name) where T : TrackAsset, new()
        {
            T track = new T();
            track.name = name ?? typeof(T).Name;
            m_Tracks.Add(track);
            return track;
        }

        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            foreach (TrackAsset t in m_Tracks)
            {
                if (t == null)
                {
                    continue;
                }
                foreach (TimelineClip c in t.GetClips())
                {
                    PlayableAsset asset = c.asset as PlayableAsset;
                    if (asset == null)
                    {
                        continue;
                    }
                    Playable p = asset.CreatePlayable(graph, owner);
                    if (p.m_node != null)
                    {
                        p.m_node.start = c.start;
                        p.m_node.duration = c.duration;
                        p.m_node.bindingKey = t;
                    }
                }
            }
            return Playable.Create(graph);
        }
    }

    public class TrackAsset : PlayableAsset
    {
        [SerializeField] List<TimelineClip> m_Clips = new List<TimelineClip>();

        public IEnumerable<TimelineClip> GetClips() { return m_Clips.ToArray(); }

        public TimelineClip CreateDefaultClip()
        {
            TimelineClip c = new TimelineClip { duration = 1.0 };
            m_Clips.Add(c);
            return c;
        }

        public override Playable CreatePlayable(PlayableGraph graph, GameObject owner)
        {
            return Playable.Create(graph);
        }
    }

    public class PlayableTrack : TrackAsset
    {
    }

    [System.Serializable]
    public class TimelineClip
    {
        public double start { get; set; }
        public double duration { get; set; }
        public double end { get { return start + duration; } }
        public Object asset { get; set; }
    }
}
