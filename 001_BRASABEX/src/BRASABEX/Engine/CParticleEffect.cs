/*
 * Applies scale, play speed and a global quality level to a ParticleSystem. A static quality
 * setting picks one of three tables that map the original emission rate to a reduced rate. The
 * effective quality drops below the requested one when the count of applied particle effects
 * reaches a threshold and the frame rate level is not high. Apply rescales emission and burst
 * counts only when the global quality changed since this instance last applied. Unload restores
 * the main module values saved in Awake, but leaves emission and bursts at the last quality.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    public class CParticleEffect : CEffect
    {
		/// <summary>
		/// One segment of a piecewise linear curve: rates up to emissionRate map to rate * percent
		/// + additive.
		/// </summary>
		private struct ParticleQualityInfo
		{
			public float emissionRate;
			public float percent;
			public float additive;

			public ParticleQualityInfo(float emissionRate, float percent)
			{
				this.emissionRate = emissionRate;
				this.percent = percent;
				additive = 0f;
			}
		}

		/// <summary>
		/// Number of instances currently between Apply and Unload, across all particle effects.
		/// </summary>
		private static int s_ActiveParticleEffectCount = 0;
		private static int s_ParticleEffectShrinkThreshold = 150;

		private static EParticleQuality s_DesireParticleQuality = SetParticleQuality(EParticleQuality.Good);
		private static EParticleQuality s_ParticleQuality = SetParticleQuality(EParticleQuality.Good);
		private static ParticleQualityInfo[] s_ParticleQualityInfo;
		private static ParticleQualityInfo[] s_ParticleQualityInfoGood = null;
		private static ParticleQualityInfo[] s_ParticleQualityInfoNormal = null;
		private static ParticleQualityInfo[] s_ParticleQualityInfoBad = null;
		private ParticleSystem m_ParticleSystem;
		[HideInInspector] public bool m_AutoPlay = true;
		private float m_Scale = 1.0f;

		private int m_OriBurstCount;
		private ParticleSystem.Burst m_OriBurst0;
		private ParticleSystem.Burst m_OriBurst1;
		private ParticleSystem.Burst m_OriBurst2;
		private ParticleSystem.Burst m_OriBurst3;
		private float m_OriEmissionRate;
		private EParticleQuality m_CurrentParticleQuality;
		/// <summary>
		/// Shared scratch buffer for GetBursts and SetBursts; it holds four bursts.
		/// </summary>
		static ParticleSystem.Burst[] s_BurstData = new ParticleSystem.Burst[4];
		
		[SerializeField] private bool ChangeStartRotaion = false;
		private float m_OriginalStartSpeed;
		private float m_OriginalStartSize;
		private float m_OriginalGravityModifier;
		private bool m_Applied;
		private float m_OriginalPlaybackSpeed = 1.0f;
		/// <summary>
		/// Reapplies the requested quality, since the effective level depends on the current FPS
		/// level.
		/// </summary>
		static public void OnFPSLevelChanged() 
		{
			ParticleQuality = s_DesireParticleQuality;
		}
		
		static public int ParticleEffectShrinkThreshold
		{
			get { return s_ParticleEffectShrinkThreshold; }
			set {
				s_ParticleEffectShrinkThreshold = value;
				ParticleQuality = s_DesireParticleQuality;
			}
		}
		
		/// <summary>
		/// Stores the request and returns the level to use. Below the threshold the request is used
		/// as is. At or above it, Bad stays Bad, and Normal becomes Bad unless FPS is high. Good
		/// becomes Good, Normal or Bad for high, low or other FPS levels, so 200 active effects
		/// with Good requested at low FPS give Normal.
		/// </summary>
		static private EParticleQuality SetDesireParticleQuality(EParticleQuality quality) 
		{
			s_DesireParticleQuality = quality;

			if (s_ActiveParticleEffectCount < ParticleEffectShrinkThreshold) return quality;
			if (quality == EParticleQuality.Bad)
				return EParticleQuality.Bad;
			if (quality == EParticleQuality.Normal)
				return CPerformanceMgr.Inst.FPSLevel == EnumFPSLevel.HIGH ? EParticleQuality.Normal : EParticleQuality.Bad;

			EnumFPSLevel fpsLevel = CPerformanceMgr.Inst.FPSLevel;
			if (fpsLevel == EnumFPSLevel.HIGH)
				return EParticleQuality.Good;
			if (fpsLevel == EnumFPSLevel.LOW)
				return EParticleQuality.Normal;
			return EParticleQuality.Bad;
		}

		static public EParticleQuality ParticleQuality
		{
			get { return s_ParticleQuality; }
			set
			{
				EParticleQuality desireQuality = SetDesireParticleQuality(value);
				// Tables are switched only when the effective level changes.
				if (desireQuality != s_ParticleQuality)
				{
					s_ParticleQuality = SetParticleQuality(desireQuality);
				}
			}
		}

		/// <summary>
		/// Selects the table for the level, building it on first use, and makes it the current
		/// table.
		/// </summary>
		static EParticleQuality SetParticleQuality(EParticleQuality quality)
		{
			bool isInitInfo = true;
			ParticleQualityInfo[] info;
			if (quality == EParticleQuality.Good)
			{
				if(s_ParticleQualityInfoGood == null)
				{
					s_ParticleQualityInfoGood = new[]
					{
						new ParticleQualityInfo(100, 1f),
						};
					isInitInfo = false;
				}
				info = s_ParticleQualityInfoGood;
			}
			else if (quality == EParticleQuality.Normal)
			{
				if(s_ParticleQualityInfoNormal == null)
				{
					s_ParticleQualityInfoNormal = new[]
					{
						new ParticleQualityInfo(2, 1f),
						new ParticleQualityInfo(10, 0.5f),
						new ParticleQualityInfo(20, 0.3f),
						new ParticleQualityInfo(50, 0.1f),
						new ParticleQualityInfo(100, 0.04f),
						};
					isInitInfo = false;
				}
				info = s_ParticleQualityInfoNormal;
			}
			else
			{
				if(s_ParticleQualityInfoBad == null)
				{
					s_ParticleQualityInfoBad = new[]
					{
						new ParticleQualityInfo(1, 1f),
						new ParticleQualityInfo(10, 0.15f),
						new ParticleQualityInfo(20, 0.07f),
						new ParticleQualityInfo(50, 0.033f),
						new ParticleQualityInfo(100, 0.01f),
						};
					isInitInfo = false;
				}
				info = s_ParticleQualityInfoBad;
			}

			// additive keeps the curve continuous: each entry's offset sums the earlier segment
			// widths times how far their percent exceeds this one's. For the Normal entry 20 at
			// 0.3 it is 2*(1-0.3)+(10-2)*(0.5-0.3) = 3. A rate of 10 therefore maps to 6 under
			// both the 0.5 and the 0.3 segment.
			if(!isInitInfo)
			{
				for (int k = 0, length = info.Length; k < length; k++)
				{
					float additive = 0;
					float last = 0;
					float percent = info[k].percent;

					for (int l = 0; l < k; l++)
					{
						ParticleQualityInfo i = info[l];
						additive += (i.emissionRate - last) * (i.percent - percent);
						last = i.emissionRate;
					}

					info[k].additive = additive;
				}
			}

			s_ParticleQualityInfo = info;
			return quality;
		}

		/// <summary>
		/// Uses the first entry whose threshold reaches the rate, or the last entry when the rate
		/// is above all thresholds. With the Normal table a rate of 15 gives 15*0.3+3 = 7.5, and
		/// 200 uses the 100 entry to give 18. The Good table returns the rate unchanged.
		/// </summary>
		private static float GetEmissionRate(float emissionRate) 
		{
			ParticleQualityInfo info = new ParticleQualityInfo();
			for (int i = 0, c = s_ParticleQualityInfo.Length; i < c; i++)
			{
				info = s_ParticleQualityInfo[i];
				if (emissionRate <= info.emissionRate)
					break;
			}
			return emissionRate * info.percent + info.additive;
		}

		protected override void Awake()
		{
			base.Awake();
			m_ParticleSystem = GetComponent<ParticleSystem>();

			var main = m_ParticleSystem.main;
			var emission = m_ParticleSystem.emission;

			// Starts as Good because the values saved here are the unscaled ones, which the Good
			// table leaves unchanged.
			m_CurrentParticleQuality = EParticleQuality.Good;
			m_OriEmissionRate = emission.rateOverTimeMultiplier;
			
			m_OriginalStartSpeed = main.startSpeedMultiplier;
			m_OriginalStartSize = main.startSizeMultiplier;
			m_OriginalGravityModifier = main.gravityModifierMultiplier;
			m_OriginalPlaybackSpeed = main.simulationSpeed;

			// Original bursts are kept so that each quality change scales from the authored
			// counts, not from already reduced ones.
			m_OriBurstCount = m_ParticleSystem.emission.burstCount;
			if (m_OriBurstCount > 0)
			{
				m_ParticleSystem.emission.GetBursts(s_BurstData);
				m_OriBurst0 = s_BurstData[0];
				m_OriBurst1 = s_BurstData[1];
				m_OriBurst2 = s_BurstData[2];
				m_OriBurst3 = s_BurstData[3];
			}
		}

        public override void Apply(CBaseFX fx)
        {
            base.Apply(fx);
			ParticleSystem.MainModule main = m_ParticleSystem.main;
			ParticleSystem.EmissionModule emission = m_ParticleSystem.emission;
			m_Scale = fx.m_Scale;
			if (m_ParticleSystem && m_ParticleSystem.gameObject)
			{
				m_ParticleSystem.gameObject.transform.localScale = new Vector3(m_Scale,m_Scale,m_Scale);
			}

			if (ChangeStartRotaion)
			{
				// Converts the fx yaw from degrees to radians, e.g. 90 gives about 1.571.
				float eulerAngler = fx.transform.eulerAngles.y / 180 * Mathf.PI;
				main.startRotationMultiplier = eulerAngler;
			}
			
			main.simulationSpeed = m_OriginalPlaybackSpeed * m_PlaySpeed;

			// Emission is rescaled only when the global level differs from the one this instance
			// last used.
			if (m_CurrentParticleQuality != ParticleQuality)
			{
				m_CurrentParticleQuality = ParticleQuality;
				emission.rateOverTimeMultiplier = GetEmissionRate(m_OriEmissionRate);
				if (m_OriBurstCount > 0)
				{
					s_BurstData[0] = m_OriBurst0;
					s_BurstData[1] = m_OriBurst1;
					s_BurstData[2] = m_OriBurst2;
					s_BurstData[3] = m_OriBurst3;
					// Burst counts go through the same curve and are truncated to short.
					s_BurstData[0].minCount = (short)GetEmissionRate(m_OriBurst0.minCount);
					s_BurstData[0].maxCount = (short)GetEmissionRate(m_OriBurst0.maxCount);
					s_BurstData[1].minCount = (short)GetEmissionRate(m_OriBurst1.minCount);
					s_BurstData[1].maxCount = (short)GetEmissionRate(m_OriBurst1.maxCount);
					s_BurstData[2].minCount = (short)GetEmissionRate(m_OriBurst2.minCount);
					s_BurstData[2].maxCount = (short)GetEmissionRate(m_OriBurst2.maxCount);
					s_BurstData[3].minCount = (short)GetEmissionRate(m_OriBurst3.minCount);
					s_BurstData[3].maxCount = (short)GetEmissionRate(m_OriBurst3.maxCount);
					
					m_ParticleSystem.emission.SetBursts(s_BurstData,m_OriBurstCount);
				}
			}

			if (m_AutoPlay)
			{
				// Toggling the object off and back on resets it before Play; Play(false) plays
				// this system without its children.
				gameObject.SetActive(false);
				gameObject.SetActive(true);
				m_ParticleSystem.Play(false);
			}

			// Counted once per Apply/Unload pair, even if Apply runs again before Unload.
			if (!m_Applied)
			{
				s_ActiveParticleEffectCount++;
				m_Applied = true;
			}
        }

		public override void Unload()
        {
            base.Unload();
            if (m_ParticleSystem != null)
            {
				ParticleSystem.MainModule main = m_ParticleSystem.main;
				main.startSpeedMultiplier = m_OriginalStartSpeed;
				main.startSizeMultiplier = m_OriginalStartSize;
				main.gravityModifierMultiplier = m_OriginalGravityModifier;
				main.simulationSpeed = m_OriginalPlaybackSpeed;
            }

			if (m_Applied)
			{
				s_ActiveParticleEffectCount--;
				m_Applied = false;
			}
		}

		public override float Duration
		{
			// Negative means looping; otherwise it is the emission duration plus particle lifetime
			// over play speed, e.g. (2 + 1) / 2 = 1.5 s.
			get { return m_ParticleSystem.main.loop ? -1 : (m_ParticleSystem.main.duration + m_ParticleSystem.main.startLifetimeMultiplier) / m_PlaySpeed; }
		}

		public override bool IsImportant
		{
			// Always unimportant, so CObjectFX counts these effects and may skip them.
			get { return false; }
		}
    }
}
