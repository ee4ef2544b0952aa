/*
 * Draws a line between the two slot positions tracked by a CLinkFX and scrolls its texture.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
	public class CLinkEffect : CEffect
	{
		[Header("是否循环")] public bool m_Loop = true;

		[Header("持续时间")] public float m_Duration;
		[Header("uv动画速度")] public Vector2 m_UVSpeed;

		private LineRenderer m_Link;
		private CLinkFX m_FX;
		private Vector2 m_UV;

		protected override void Awake()
		{
			base.Awake();
			m_Link = GetComponent<LineRenderer>();
		}

		public override void Apply(CBaseFX fx)
		{
			base.Apply(fx);

			m_FX = fx as CLinkFX;
			m_UV = Vector2.zero;
			// Runs one step immediately so the line has its endpoints before the first frame.
			Update();
		}

		public override float Duration
		{
			// Negative means looping; the fixed duration here is not divided by play speed.
			get { return m_Loop ? -1 : m_Duration; }
		}

		void Update()
		{
			if (m_FX != null)
			{
				m_Link.SetPosition(0, m_FX.GetSrcPosition());
				m_Link.SetPosition(1, m_FX.GetDestPosition());

				m_Link.material.mainTextureOffset = m_UV;
				// Advances once per Update call rather than per second, so scroll speed follows
				// frame rate.
				m_UV += m_UVSpeed * m_PlaySpeed;
			}
		}
	}
}
