// Stand-in for the Unity engine: UnityEngine.Video (a player that keeps state; nothing is decoded).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public double length { get; set; }
    }

    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);

        static readonly List<VideoPlayer> s_live = new List<VideoPlayer>();
        static bool s_hooked;

        bool m_preparing;
        bool m_prepared;
        bool m_playing;

        public event EventHandler prepareCompleted;
        public event EventHandler started;
        public event EventHandler loopPointReached;
        public event ErrorEventHandler errorReceived;

        public VideoSource source { get; set; }
        public string url { get; set; }
        public VideoClip clip { get; set; }
        /// <summary>
        /// Nothing in this class reads playOnAwake, so it does not start playback, unlike Unity,
        /// which plays on awake when it is set.
        /// </summary>
        public bool playOnAwake { get; set; } = true;
        public bool isLooping { get; set; }
        public bool waitForFirstFrame { get; set; } = true;
        public VideoRenderMode renderMode { get; set; }
        public VideoAudioOutputMode audioOutputMode { get; set; }
        public VideoAspectRatio aspectRatio { get; set; }
        public RenderTexture targetTexture { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public double time { get; set; }
        public bool isPrepared { get { return m_prepared; } }
        public bool isPlaying { get { return m_playing; } }
        /// <summary>
        /// A player with no clip reports a length of 0, so a URL source never reaches a loop point,
        /// whereas Unity reports the media length once prepared.
        /// </summary>
        public double length { get { return clip != null ? clip.length : 0.0; } }

        static void Hook()
        {
            if (!s_hooked)
            {
                s_hooked = true;
                EngineLoop.Updated += TickAll;
                EngineLoop.Resetting += s_live.Clear;
            }
        }

        static void TickAll()
        {
            foreach (VideoPlayer v in s_live.ToArray())
            {
                if (v == null)
                {
                    s_live.Remove(v);
                    continue;
                }
                v.Step(Time.deltaTime);
            }
        }

        bool SourceExists(out string error)
        {
            error = null;
            if (source == VideoSource.VideoClip)
            {
                if (clip == null)
                {
                    error = "No video clip.";
                }
                return clip != null;
            }
            if (string.IsNullOrEmpty(url))
            {
                error = "No URL.";
                return false;
            }
            Uri uri;
            string path = url;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && !uri.IsFile)
            {
                return true;
            }
            if (uri != null && uri.IsFile)
            {
                path = uri.LocalPath;
            }
            if (!File.Exists(path))
            {
                error = "Cannot read file " + path;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Preparation ends on the first update after Prepare. It only checks for a clip, a
        /// non-file absolute URL or an existing file, while Unity opens and decodes the media.
        /// </summary>
        void Step(float dt)
        {
            if (m_preparing)
            {
                m_preparing = false;
                string error;
                if (SourceExists(out error))
                {
                    m_prepared = true;
                    prepareCompleted?.Invoke(this);
                    if (m_playing)
                    {
                        started?.Invoke(this);
                    }
                }
                else
                {
                    m_playing = false;
                    errorReceived?.Invoke(this, error);
                }
                return;
            }
            if (!m_prepared || !m_playing || !isActiveAndEnabled)
            {
                return;
            }
            time += dt * playbackSpeed;
            if (length > 0.0 && time >= length)
            {
                loopPointReached?.Invoke(this);
                if (isLooping)
                {
                    time %= length;
                }
                else
                {
                    time = length;
                    m_playing = false;
                }
            }
        }

        public void Prepare()
        {
            Hook();
            if (!m_prepared && !m_preparing)
            {
                m_preparing = true;
                if (!s_live.Contains(this))
                {
                    s_live.Add(this);
                }
            }
        }

        public void Play()
        {
            bool wasPrepared = m_prepared;
            Prepare();
            m_playing = true;
            if (wasPrepared)
            {
                started?.Invoke(this);
            }
        }

        public void Stop()
        {
            m_playing = false;
            m_prepared = false;
            m_preparing = false;
            time = 0.0;
            s_live.Remove(this);
        }
    }

    public enum VideoSource
    {
        VideoClip,
        Url
    }

    public enum VideoRenderMode
    {
        CameraFarPlane,
        CameraNearPlane,
        RenderTexture,
        MaterialOverride,
        APIOnly
    }

    public enum VideoAudioOutputMode
    {
        None,
        AudioSource,
        Direct,
        APIOnly
    }

    public enum VideoAspectRatio
    {
        NoScaling,
        FitVertically,
        FitHorizontally,
        FitInside,
        FitOutside,
        Stretch
    }
}
