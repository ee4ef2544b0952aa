/*
 * Keeps this object on a slot of the applied effect each frame. It follows a render object's named
 * slot, optionally copying that slot's rotation, or else one end of a link effect chosen by the
 * slot name.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    public class CSlotTracer : CEffect
    {
        public string m_Slot;
        public bool m_TraceRotation;

        private CLinkFX m_LinkFX;
        private CRenderObject m_RO;

        void Update()
        {
            // A render object takes precedence over a link effect. Apply sets only the field
            // matching the effect type, and Unload clears both, which stops all tracking.
            if(m_RO != null)
            {
                transform.position = m_RO.GetSlotPosition(m_Slot);
                if (m_TraceRotation)
                {
                    transform.rotation = m_RO.GetSlotRotation(m_Slot);
                }
            }
            else if(m_LinkFX != null)
            {
                // Only these two names move the object along a link effect; any other slot name
                // leaves it where it is.
                if (m_Slot == "SrcSlot")
                {
                    transform.position = m_LinkFX.GetSrcPosition();
                }
                else if (m_Slot == "DestSlot")
                {
                    transform.position = m_LinkFX.GetDestPosition();
                }
            }
        }

        public override void Apply(CBaseFX fx)
        {
            if (fx is CObjectFX)
            {
                m_RO = (fx as CObjectFX).GetRenderObject();
            }
            else if (fx is CLinkFX)
            {
                m_LinkFX = fx as CLinkFX;
            }

            // Runs once right away so the position is right before the first frame.
            Update();
        }

        public override float Duration
        {
            get { return 0; }
        }

        public override void Unload()
        {
            m_RO = null;
            m_LinkFX = null;
        }
    }
}
