/*
 * Animates this object's local rotation, position and scale by fixed steps each frame, scaled by
 * play speed, from the moment it is applied.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    public class CTransformEffect : CEffect
    {
        private Transform m_Trans;
        private Vector3 m_Rot;
        [Header("每帧旋转速度")]
        public Vector3 m_RotSpeed = Vector3.zero;
        [Header("每帧旋转速度")]
        public Vector3 m_PosSpeed = Vector3.zero;
        [Header("每帧缩放速度")]
        public Vector3 m_ScaleSpeed = Vector3.zero;

        void Update()
        {
            if(m_Trans != null)
            {
                // Rotation is rebuilt from a running angle that Apply resets and is set before the
                // step, so the first frame shows zero. Position and scale are never reset. A step
                // of 10 on y at play speed 2 adds 20 per frame.
                m_Trans.localRotation = Quaternion.Euler(m_Rot);
                m_Rot += m_RotSpeed * m_PlaySpeed;
                m_Trans.localPosition += m_PosSpeed * m_PlaySpeed;
                m_Trans.localScale += m_ScaleSpeed * m_PlaySpeed;
            }
        }

        public override void Apply(CBaseFX fx)
        {
            base.Apply(fx);

            m_Rot = Vector3.zero;
            m_Trans = GetComponent<Transform>();
            Update();
        }

        public override float Duration
        {
            get { return 0; }
        }
    }
}
