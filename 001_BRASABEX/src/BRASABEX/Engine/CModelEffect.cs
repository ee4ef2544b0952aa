/*
 * Drives an Animator-based effect at the owner's play speed, restarting it on Apply and restoring
 * the original speed on Unload.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
	public class CModelEffect : CEffect
	{
		private Animator m_Animator;
		private float m_OriginalSpeed = 1.0f;

		protected override void Awake()
		{
			base.Awake();
			m_Animator = GetComponent<Animator>();

			if (m_Animator != null)
			{
				m_OriginalSpeed = m_Animator.speed;
			}
		}

		public override float Duration
		{
			get
			{
				if (m_Animator != null)
				{
					AnimatorStateInfo info = m_Animator.GetCurrentAnimatorStateInfo(0);
					// The layer 0 state decides; e.g. a 2 s clip at play speed 2 lasts 1 s.
					return info.loop ? -1 : info.length / m_PlaySpeed;
				}

				// Without an Animator the effect reports looping, so owners start no end timer for
				// it.
				return -1;
			}
		}

		public override void Apply(CBaseFX fx)
		{
			base.Apply(fx);

			if (m_Animator != null)
			{
				m_Animator.speed = m_OriginalSpeed * m_PlaySpeed;
				// Rebind resets the Animator to its default state, which restarts the animation.
				m_Animator.Rebind();
			}
		}

		public override void Unload()
		{
			base.Unload();
			if (m_Animator != null)
			{
				m_Animator.speed = m_OriginalSpeed;
			}
		}
	}
}
