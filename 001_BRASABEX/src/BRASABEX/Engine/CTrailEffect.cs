/*
 * Turns on a trail renderer sized to the applied effect and turns it off again on Unload. Awake
 * caches the authored widths and time. Apply multiplies the widths by the effect's scale, and
 * Unload restores them.
 */
using System;
using UnityEngine;
namespace BRASABEX.Engine
{
    public class CTrailEffect : CEffect
    {
        private TrailRenderer m_Trail;
        private float m_OriginalStartWidth;
        private float m_OriginalEndWidth;
        private float m_Time;
        private Action m_TrailTick;
        private float m_Scale = 1;

        protected override void Awake()
        {
            base.Awake();
            m_Trail = GetComponent<TrailRenderer>();
            // Without a TrailRenderer, Apply and Unload leave the trail untouched.
            if (m_Trail != null)
            {
                m_OriginalStartWidth = m_Trail.startWidth;
                m_OriginalEndWidth = m_Trail.endWidth;
                m_Time = m_Trail.time;
            }
        }

        public override float Duration
        {
            get { return 0; }
        }

        public override void Apply(CBaseFX fx)
        {
            base.Apply(fx);
            if(m_Trail != null)
            {
                m_Scale = fx.m_Scale;
                // Widths are always scaled from the cached values, so repeated Apply calls do not
                // compound; a width of 0.5 at scale 2 gives 1.
                m_Trail.startWidth = m_OriginalStartWidth * m_Scale;
                m_Trail.endWidth = m_OriginalEndWidth * m_Scale;

                m_Trail.enabled = true;
                // Time is set to 0 and brought back to the cached value by a one-shot tick, so no
                // old trail points remain when it starts again.
                m_Trail.time = 0;
                m_TrailTick = CTickMgr.RegisterUpdate(ResetTrail, ETickType.Once);
            }
        }

        public override void Unload()
        {
            base.Unload();
            if(m_Trail != null)
            {
                m_Trail.startWidth = m_OriginalStartWidth;
                m_Trail.endWidth = m_OriginalEndWidth;
                m_Trail.enabled = false;
            }
            
            // Calls the action returned on registration and clears it, so it runs at most once per
            // Apply.
            if (m_TrailTick != null)
            {
                m_TrailTick();
                m_TrailTick = null;
            }
        }

        private void ResetTrail(uint a)
        {
            m_Trail.time = m_Time;
        }

        public override bool IsImportant
        {
            get { return false; }
        }
    }
}
