// Stand-in for the Unity engine: ParticleSystem and its renderer (state holders; no particles are simulated).
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        internal float m_startSpeed = 5f;
        internal float m_startSize = 1f;
        internal float m_gravity;
        internal float m_startLifetime = 5f;
        internal float m_startRotation;
        internal float m_simulationSpeed = 1f;
        internal bool m_loop = true;
        internal float m_duration = 5f;
        internal float m_rateOverTime = 10f;
        internal Burst[] m_bursts = new Burst[0];
        bool m_playing;
        bool m_paused;

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }
        public bool isPlaying { get { return m_playing && !m_paused; } }
        /// <summary>
        /// time and particleCount change only through these setters and the Play, Clear and
        /// Simulate calls below. Nothing advances them per frame, and in Unity particleCount is
        /// read-only.
        /// </summary>
        public float time { get; set; }
        public int particleCount { get; set; }

        delegate void Step(ParticleSystem ps);

        void Each(bool withChildren, Step step)
        {
            if (!withChildren || gameObject == null)
            {
                step(this);
                return;
            }
            foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
            {
                step(ps);
            }
        }

        public void Play() { Play(true); }

        public void Play(bool withChildren)
        {
            Each(withChildren, ps =>
            {
                if (!ps.m_playing)
                {
                    ps.time = 0f;
                }
                ps.m_playing = true;
                ps.m_paused = false;
            });
        }

        public void Pause(bool withChildren = true) { Each(withChildren, ps => ps.m_paused = ps.m_playing); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { Each(withChildren, ps => { ps.m_playing = false; ps.m_paused = false; }); }
        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { Each(withChildren, ps => ps.particleCount = 0); }

        /// <summary>
        /// Only sets time, to t or to t added on when restart is false, and leaves each system
        /// playing but paused. No particles are emitted or aged, whereas Unity steps the simulation
        /// forward by t.
        /// </summary>
        public void Simulate(float t, bool withChildren = true, bool restart = true)
        {
            Each(withChildren, ps =>
            {
                ps.time = restart ? t : ps.time + t;
                ps.m_playing = true;
                ps.m_paused = true;
            });
        }

        public struct Burst
        {
            public Burst(float time, short count)
                : this(time, count, count)
            {
            }

            public Burst(float time, short minCount, short maxCount)
                : this()
            {
                this.time = time;
                this.minCount = minCount;
                this.maxCount = maxCount;
                cycleCount = 1;
            }

            public float time { get; set; }
            public short minCount { get; set; }
            public short maxCount { get; set; }
            public int cycleCount { get; set; }
        }

        public struct MainModule
        {
            readonly ParticleSystem m_ps;

            internal MainModule(ParticleSystem ps)
            {
                m_ps = ps;
            }

            public float startSpeedMultiplier { get { return m_ps.m_startSpeed; } set { m_ps.m_startSpeed = value; } }
            public float startSizeMultiplier { get { return m_ps.m_startSize; } set { m_ps.m_startSize = value; } }
            public float gravityModifierMultiplier { get { return m_ps.m_gravity; } set { m_ps.m_gravity = value; } }
            public float startLifetimeMultiplier { get { return m_ps.m_startLifetime; } set { m_ps.m_startLifetime = value; } }
            public float startRotationMultiplier { get { return m_ps.m_startRotation; } set { m_ps.m_startRotation = value; } }
            public float simulationSpeed { get { return m_ps.m_simulationSpeed; } set { m_ps.m_simulationSpeed = value; } }
            public bool loop { get { return m_ps.m_loop; } set { m_ps.m_loop = value; } }
            public float duration { get { return m_ps.m_duration; } set { m_ps.m_duration = value; } }
        }

        public struct EmissionModule
        {
            readonly ParticleSystem m_ps;

            internal EmissionModule(ParticleSystem ps)
            {
                m_ps = ps;
            }

            public float rateOverTimeMultiplier { get { return m_ps.m_rateOverTime; } set { m_ps.m_rateOverTime = value; } }
            public int burstCount { get { return m_ps.m_bursts.Length; } set { Array.Resize(ref m_ps.m_bursts, Math.Max(0, value)); } }

            public int GetBursts(Burst[] bursts)
            {
                int n = Math.Min(bursts.Length, m_ps.m_bursts.Length);
                Array.Copy(m_ps.m_bursts, bursts, n);
                return n;
            }

            public void SetBursts(Burst[] bursts, int size)
            {
                m_ps.m_bursts = new Burst[size];
                Array.Copy(bursts, m_ps.m_bursts, Math.Min(size, bursts.Length));
            }
        }
    }

    public class ParticleSystemRenderer : Renderer
    {
        public Material trailMaterial { get; set; }
        public SpriteMaskInteraction maskInteraction { get; set; }
    }

    public enum SpriteMaskInteraction
    {
        None,
        VisibleInsideMask,
        VisibleOutsideMask
    }
}
