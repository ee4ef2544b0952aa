/*
 * Root controller of an effect played at a fixed world position. At its start time it shows the
 * effect there and applies its parts; when a fly is given it rises by flyHeight and moves flyDist
 * along its facing over flyDuration seconds. Unless a part loops, it destroys itself after the
 * longest part (or the fly).
 */
using System;
using UnityEngine;

namespace BRASABEX.Engine
{
    public class CWorldPositionFX : CBaseFX
    {
        /// <summary>
        /// The handle for this effect. Its Destroy ends the effect, and its Visible decides whether
        /// the effect is shown after Play.
        /// </summary>
        private IFX m_FX;
        private CEffect[] m_Effects;
        private Vector3 m_Position;
        private float m_FlyHeight;
        private float m_FlyDist;
        private float m_FlyDuration;
        /// <summary>
        /// Fly progress in seconds scaled by play speed, clamped to m_FlyDuration.
        /// </summary>
        private float m_FlyTime;
        /// <summary>
        /// Cancel actions returned by CTickMgr.Register. They are null when no timer is pending,
        /// and Unload calls them to drop pending timers.
        /// </summary>
        private Action m_UnregTickHandle;
        private Action m_UnregEndHandle;

        public void Init(IFX fx, Vector3 pos, ulong start, float playspeed = 1.0f, float flyHeight = 0.0f, float flyDist = 0.0f, float flyDuration = 0.0f)
        {
            m_FX = fx;
            m_Position = pos;
            m_PlaySpeed = playspeed;
            m_FlyHeight = flyHeight;
            m_FlyDist = flyDist;
            m_FlyDuration = flyDuration;
            m_FlyTime = 0;
            // The effect stays hidden until Play, whether Play runs right away or from a later
            // tick.
            gameObject.SetActive(false);

            // A start that is not in the future plays at once. Otherwise a one-shot tick fires
            // after start - Now; that subtraction cannot wrap, because start > Now in that branch.
            if (start <= CTickMgr.Now)
            {
                Play();
            }
            else
            {
                m_UnregTickHandle = CTickMgr.Register(Play, (uint)(start - CTickMgr.Now), ETickType.Once);
            }
        }

        private void Play()
        {
            // The start tick has fired or was never registered, so Unload must not try to cancel
            // it.
            m_UnregTickHandle = null;
            // The object is activated before the search, because GetComponentsInChildren without
            // true skips inactive objects.
            gameObject.SetActive(true);
            transform.position = m_Position;

            bool isLoop = false;
            // The fly time is in real seconds. For example, flyDuration 2 at play speed 2 takes 1
            // second, and that counts toward the lifetime.
            float maxDuration = m_FlyDuration > 0 ? m_FlyDuration / m_PlaySpeed : 0;
            m_Effects = GetComponentsInChildren<CEffect>();
            for (int i = 0; i < m_Effects.Length; ++i)
            {
                m_Effects[i].Apply(this);
                float duration = m_Effects[i].Duration;
                // A negative part duration means the part loops. No end timer is then set, and the
                // effect lives until it is destroyed through its handle.
                if (duration < 0)
                {
                    isLoop = true;
                }
                else
                {
                    maxDuration = Math.Max(duration, maxDuration);
                }
            }

            if (!isLoop)
            {
                // Worked example: 1.2345 s becomes ceil(1234.5) = 1235 ticks, and a total of 0
                // still gives 1.
                var time = (uint)Math.Max(1, (uint)Math.Ceiling(maxDuration * 1000));
                m_UnregEndHandle = CTickMgr.Register(() => { m_FX.Destroy(); }, time, ETickType.Once);
            }
            // The effect ends up shown only if its handle is visible.
            gameObject.SetActive(m_FX.Visible);
        }

        void Update()
        {
            // Nothing to do when there is no fly or the fly has finished.
            if (m_FlyDuration <= 0 || m_FlyTime >= m_FlyDuration)
            {
                return;
            }
            // Clamping makes the last frame land exactly at full height and distance.
            m_FlyTime = Math.Min(m_FlyTime + Time.deltaTime * m_PlaySpeed, m_FlyDuration);
            float t = m_FlyTime / m_FlyDuration;
            Vector3 forward = transform.forward;
            // Flattening forward keeps the horizontal move level. An effect facing straight up
            // gets a zero vector and moves only vertically.
            forward.y = 0;
            // The position is recomputed from the start point each frame rather than accumulated.
            // For example, flyHeight 3 at t = 0.5 puts it 1.5 up.
            transform.position = m_Position + Vector3.up * (m_FlyHeight * t) + forward.normalized * (m_FlyDist * t);
        }

        public override void Unload()
        {
            if (m_UnregTickHandle != null)
            {
                m_UnregTickHandle();
                m_UnregTickHandle = null;
            }
            if (m_UnregEndHandle != null)
            {
                m_UnregEndHandle();
                m_UnregEndHandle = null;
            }
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
            // m_Effects is null when Play never ran.
            if (m_Effects != null)
            {
                for (int i = 0; i < m_Effects.Length; ++i)
                {
                    m_Effects[i].Unload();
                }
                m_Effects = null;
            }
        }
    }
}
