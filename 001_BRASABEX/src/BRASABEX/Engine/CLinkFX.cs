/*
 * Plays a link effect between slots on two render objects. Init either plays at once or schedules
 * Play for the start tick. Play applies every child CEffect and starts a per-tick refresh of both
 * slot positions. Unless some effect loops, a one-shot timer then destroys the owning IFX after
 * the longest effect duration. Unload cancels both timers and unloads the child effects.
 */
using System;
using UnityEngine;

namespace BRASABEX.Engine
{
	public class CLinkFX : CBaseFX
	{
		[Header("自身插槽")]
		public string m_SrcSlot;

		[Header("目标插槽")]
		public string m_DestSlot;

		private bool m_Inited;
		private CEffect[] m_Effects;
		private CRenderObject m_SrcRO;
		private CRenderObject m_DestRO;
		private IFX m_FX;
		private Action m_UnregTickHandle;
		private Action m_UnregEndHandle;
		private Vector3 m_SrcPosition;
		private Vector3 m_DestPosition;

		void Play()
		{
			if (m_SrcRO == null || m_DestRO == null)
			{
				m_FX.Destroy();
				return;
			}
			gameObject.SetActive(true);
			// Positions are read before the effects are applied, since effects such as CLinkEffect
			// read them in Apply.
			OnTick();
			if (!m_Inited)
			{
				m_Effects = GetComponentsInChildren<CEffect>();
				m_Inited = true;
			}

			bool isLoop = false;
			float maxDuration = 0;
			float duration;
			// Durations are read after Apply on every play; any negative one marks the whole link
			// as looping.
			for (int i = 0, c = m_Effects.Length; i < c; i++)
			{
				m_Effects[i].Apply(this);
				duration = m_Effects[i].Duration;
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
				// Seconds become whole milliseconds rounded up, with a minimum of 1: 0.2341 s
				// gives 235, and 0 gives 1.
				var time = (uint) Math.Max(1,(uint) Math.Ceiling(maxDuration * 1000));
				m_UnregEndHandle = CTickMgr.Register(() => { m_FX.Destroy(); }, time, ETickType.Once);
			}

			// This overwrites the handle of the delayed Play, which has already fired by the time
			// Play runs.
			m_UnregTickHandle = CTickMgr.Register(OnTick, ETickType.Loop);
			gameObject.SetActive(m_FX.Visible);
		}

		public Vector3 GetSrcPosition()
		{
			return m_SrcPosition;
		}

		public Vector3 GetDestPosition()
		{
			return m_DestPosition;
		}

		void OnTick()
		{
			m_SrcPosition = m_SrcRO.GetSlotPosition(m_SrcSlot);
			m_DestPosition =  m_DestRO.GetSlotPosition(m_DestSlot);
		}

		public void Init(IFX fx ,CRenderObject srcRO,CRenderObject destRO, ulong start, float playspeed = 1.0f)
		{
			m_PlaySpeed = playspeed;
			m_FX = fx;
			m_SrcRO = srcRO;
			m_DestRO = destRO;
			gameObject.SetActive(false);

			if (start <= CTickMgr.Now)
			{
				Play();
			}
			else
			{
				m_UnregTickHandle = CTickMgr.Register(Play, (uint) (start - CTickMgr.Now), ETickType.Once);
			}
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

			// Reactivated because GetComponentsInChildren skips inactive objects by default.
			if (!gameObject.activeSelf)
			{
				gameObject.SetActive(true);
			}

			CEffect[] comps = GetComponentsInChildren<CEffect>();
			int len = comps.Length;
			for (int i = 0; i < len; i++)
			{
				comps[i].Unload();
			}
		}
	}
}
