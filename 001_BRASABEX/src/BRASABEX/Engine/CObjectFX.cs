/*
 * Attaches an effect to a render object, optionally pinned to a named slot, and plays all child
 * CEffect components on it. Init plays at once or schedules Play for the start tick. Play parents
 * and places the object, applies the effects, and schedules destruction of the owning IFX after
 * the longest non-looping duration. A static count of applied unimportant effects, shared by all
 * instances, lets Play skip unimportant effects once a configured limit is reached, and Unload
 * gives the count back.
 */
using System;
using UnityEngine;

namespace BRASABEX.Engine
{
	public class CObjectFX : CBaseFX
	{
		public String m_Slot = String.Empty;

		public bool m_TraceRotation;
		public float m_Range;

		private bool m_Inited;
		private bool m_IsLoop;
		private float m_MaxDuration;
		private CEffect[] m_Effects = new CEffect[0];
		private bool m_bImportantFx = false;
		private bool m_bSkipFxEffect = false;
		private IFX m_FX;
		private CRenderObject m_RO;
		private static int s_UnimportantEffectCount = 0;
		private Action m_UnregTickHandle;

		private void Play()
		{
			// Unity's overloaded bool also catches render objects that were destroyed but are not
			// yet null.
			if (m_RO == null || !m_RO ||
				m_RO.gameObject == null || !m_RO.gameObject)
			{
				m_FX.Destroy();
				return;
			}
			gameObject.SetActive(true);
			// The effect list and durations are gathered only on the first play, before any Apply,
			// and reused on later plays.
			if (!m_Inited)
			{
				bool isLoop = false;
				float maxDuration = 0;
				float duration;
				CEffect[] comps = GetComponentsInChildren<CEffect>();
				foreach (CEffect comp in comps)
				{
					duration = comp.Duration;
					if (duration < 0)
					{
						isLoop = true;
					}
					else
					{
						maxDuration = Math.Max(duration, maxDuration);
					}
				}

				m_Inited = true;
				m_IsLoop = isLoop;
				m_MaxDuration = maxDuration;
				m_Effects = comps;
			}
			
			// A non-looping effect is dropped outright when the owner's client object has its
			// model culled.
			if(!m_IsLoop)
			{
				CCoreObjectClient obj = CEngineObjectMgr.Inst.GetObject(m_RO.EngineObjectId);
				if (obj != null && obj.CullModel)
				{
					m_FX.Destroy();
					return;
				}
			}

			transform.parent = m_RO.transform;
			transform.localScale = Vector3.one;
			transform.localPosition = Vector3.zero;
			transform.localRotation = Quaternion.identity;
			if (m_Slot != null && m_Slot != string.Empty)
			{
				// 绑定
				Transform slotTrans = m_RO.GetSlotTransform(m_Slot);
				if (slotTrans != null)
				{
					transform.position = slotTrans.position;
					if (m_TraceRotation)
					{
						transform.rotation = slotTrans.rotation;
					}
				}
			}

			m_bSkipFxEffect = false;
			int len = m_Effects.Length;
			// Skipping applies only to effects not marked important, and important effects in the
			// same object still play. m_bSkipFxEffect tells Unload that this play's unimportant
			// effects were not counted.
			if(!m_bImportantFx && EngineSetting.EnableFxEffectSkip &&
				s_UnimportantEffectCount >= EngineSetting.s_MaxUnimportantEffectCount)
			{
				for (int i = 0; i < len; ++i)
				{
					if(m_Effects[i].IsImportant)
					{
						m_Effects[i].Apply(this);
					}
					else
					{
						m_bSkipFxEffect = true;
					}
				}
			}
			else
			{
				for (int i = 0; i < len; ++i)
				{
					if(!m_Effects[i].IsImportant)
					{
						s_UnimportantEffectCount++;
					}
					m_Effects[i].Apply(this);
				}
			}
			if (!m_IsLoop)
			{
				// Seconds become whole milliseconds rounded up, with a minimum of 1: 1.2341 s
				// gives 1235.
				var time = (uint) Math.Max(1,(uint) Math.Ceiling(m_MaxDuration * 1000));
				m_UnregTickHandle = CTickMgr.Register(() => { m_FX.Destroy(); }, time, ETickType.Once);
			}
			
			gameObject.SetActive(m_FX.Visible);
		}

		public CRenderObject GetRenderObject()
		{
			return m_RO;
		}

		public void SetFxImportant(bool bimportant)
		{
			m_bImportantFx = bimportant;
		}

		public void Init(IFX fx, CRenderObject ro, ulong start, float scale = 1.0f, float playspeed = 1.0f)
		{
			// Init marks the effect important. When start has already passed, Play runs inside
			// Init with that value, so SetFxImportant only affects a Play that runs after the
			// call.
			m_bImportantFx = true;
			m_PlaySpeed = playspeed;
			m_Scale = scale;

			m_FX = fx;
			m_RO = ro;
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

		/// <summary>
		/// Keeps following the slot every frame, since the slot transform can move with the model.
		/// </summary>
		void Update()
		{
			if (m_RO == null || !m_RO)
				return;

			if (m_Slot != null && m_Slot != string.Empty)
			{
				// 绑定
				Transform slotTrans = m_RO.GetSlotTransform(m_Slot);
				if (slotTrans != null)
				{
					transform.position = slotTrans.position;
					if (m_TraceRotation)
					{
						transform.rotation = slotTrans.rotation;
					}
				}
			}
		}

		public override void Unload()
		{
			if (m_UnregTickHandle != null)
			{
				m_UnregTickHandle();
				m_UnregTickHandle = null;
			}

			if (!gameObject.activeSelf)
			{
				gameObject.SetActive(true);
			}
			// Uses the cached list, which is empty when Play never ran, so nothing is unloaded in
			// that case.
			CEffect[] comps = m_Effects;
			int len = m_Effects.Length;

			if (m_bSkipFxEffect)
			{
				for (int i = 0; i < len; i++)
				{
					if(comps[i].IsImportant)
					{
						comps[i].Unload();
					}
				}
			}
			else
			{
				for (int i = 0; i < len; i++)
				{
					if(!comps[i].IsImportant)
					{
						s_UnimportantEffectCount--;
					}
					comps[i].Unload();
				}
				// The clamp keeps the shared count from going below zero.
				if(s_UnimportantEffectCount < 0)
				{
					s_UnimportantEffectCount = 0;
				}
			}
		}
	}
}
