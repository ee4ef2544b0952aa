/*
 * Spins the object in place about a tilted axis each frame. It also moves and scales the object by
 * fixed per-frame steps, and all three are scaled by play speed.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
	//公转效果：沿Y轴做圆形运动
	public class COrbitEffect : CEffect
	{
		public float 沿Y轴公转速度;
		public Vector2 XZ轴偏移角度;
		[Header("每帧移动速度")] public Vector3 m_PosSpeed = Vector3.zero;
		[Header("每帧缩放速度")] public Vector3 m_ScaleSpeed = Vector3.zero;

		private Transform m_Trans;
		private Vector3 m_Rot;
		private Vector3 m_RotSpeed;

		private void Start()
		{
			m_Trans = GetComponent<Transform>();
			// x and z are the tilt in degrees about X and Z; y is the spin in degrees per frame.
			m_RotSpeed = new Vector3(XZ轴偏移角度.x, 沿Y轴公转速度, XZ轴偏移角度.y);
			m_Trans.localEulerAngles = new Vector3(m_RotSpeed.x, 0f, m_RotSpeed.z);
			// The axis is world up tilted by x about right, then by z about the tilted forward
			// axis.
			m_Rot = Quaternion.AngleAxis(m_RotSpeed.x, Vector3.right) * Vector3.up;
			m_Rot = Quaternion.AngleAxis(m_RotSpeed.z, Quaternion.AngleAxis(m_RotSpeed.x, Vector3.right) * Vector3.forward) * m_Rot;
			m_Rot = m_Rot.normalized;
		}

		void Update()
		{
            if (m_Trans != null)
            {
                // Rotating about its own position turns the object in place, so children placed
                // off the pivot circle around it.
                m_Trans.RotateAround(m_Trans.position, m_Rot, m_RotSpeed.y * m_PlaySpeed);
				m_Trans.localPosition += m_PosSpeed * m_PlaySpeed;
				m_Trans.localScale += m_ScaleSpeed * m_PlaySpeed;
            }
        }

        public override void Apply(CBaseFX fx)
        {
            base.Apply(fx);
			m_Trans = GetComponent<Transform>();
			Update();
        }

        public override float Duration
        {
            get
            {
                // Zero neither extends the owner's lifetime nor marks it as looping.
                return 0;
            }
        }
    }
}
