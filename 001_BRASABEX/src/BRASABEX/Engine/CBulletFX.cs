/*
 * Flies a bullet effect from a source object's slot to either a destination object's slot or a
 * fixed point. Init stores the flight settings and hides the object, then calls Play at once or
 * schedules it through CTickMgr. Play places the bullet, applies its child effects, registers
 * OnTick in a loop and, when a throw height is set, derives arc parameters. OnTick moves and
 * orients the bullet, detects arrival, spawns the end effect once, and after any delay flags the
 * effect so the following tick destroys it.
 */
using System;
using UnityEngine;

namespace BRASABEX.Engine
{
	public class CBulletFX : CBaseFX
	{
        [Header("自身插槽")]
        public string m_SrcSlot;

        [Header("自身插槽")]
        public string m_DestSlot;

        [Header("子弹速度")]
        public float m_Speed;

        [Header("延迟消失")]
        public float m_DelayDestroy = 0;

		private bool 				m_Inited = false;	// 是否已经初始化
		/// <summary>
		/// Child effects are collected on the first Play only and reused on later plays.
		/// </summary>
		private CEffect[] 			m_Effects;			// 子弹贴上的效果

		private bool 				m_bArrive = false;	// 是否达到

		/// <summary>
		/// Flight time limit in seconds, where 0 means no limit. In arc mode it is filled with
		/// distance divided by speed.
		/// </summary>
		private float 				m_MaxDuration = 0;	// 时间间隔
		private DateTime 			m_ArriveTime  = DateTime.Now;	// 到达时间
		private DateTime 			m_PlayTime	  = DateTime.Now;	// 播放时间

		// 抛体部分使用的变量
		private Vector3				m_SrcPosition;		// 起始点
		/// <summary>
		/// A value of 0 disables the arc, and a positive value is an absolute rise above the start.
		/// A negative value is a fraction of horizontal distance: -0.5 over a distance of 10 gives
		/// a height of 5.
		/// </summary>
		private float				m_ThrowHeight = 0;	// 是否启用抛体方式
		/// <summary>
		/// Gravity-like deceleration of the arc. It and the speeds below drive arc movement only
		/// while both m_Accelerate and m_SpeedY are above 0.
		/// </summary>
		private float				m_Accelerate = 0;	// 加速度
		private float				m_SpeedX = 0;		// X轴速度
		private float				m_SpeedY = 0;		// Y轴速度
		private float				m_SpeedZ = 0;		// Z轴速度

		// 逻辑编号
		private CRenderObject 		m_SrcRO;			// 起始点逻辑类
		private CRenderObject 		m_DestRO;			// 目标点逻辑类
		private Vector3				m_DestPosition;		// 固定点
		/// <summary>
		/// When true, the target slot is re-read every tick so the bullet follows a moving target.
		/// Arc mode clears it so the target stays frozen.
		/// </summary>
		private bool				m_bUseDestRO;		// 是否采用模块位置
		/// <summary>
		/// Calling this delegate unregisters whichever tick was last registered, either the delayed
		/// Play or the OnTick loop.
		/// </summary>
		private Action				m_UnregTickHandle;	// Register
		private bool 				m_Destroy = false;	// 销毁对象
		private IFX					m_FX;				// 特效逻辑数据
		private uint				m_EndFxId;			// 拖尾特效ID
		private bool				m_bEndFxPlayed = false;	// 拖尾特效是否已播放

		private void Play()
		{
			// Without a source the effect cannot start, so the whole IFX is destroyed instead.
			if (m_SrcRO == null)
			{
				m_FX.Destroy();
				return;
			}
			// 找不目标 也销毁
			if (m_DestRO == null && m_bUseDestRO == true)
			{
				m_FX.Destroy();
				return;
			}
			// 初次创建  
			gameObject.SetActive (true);

			// 设置数据
			m_bArrive			= false;
			m_bEndFxPlayed		= false;
			transform.position	= m_SrcRO.GetSlotPosition(m_SrcSlot);
			m_SrcPosition 		= transform.position;
			if (!m_bUseDestRO)
			{
				// A fixed target takes the launch height, so straight flight stays level.
				m_DestPosition.y = transform.position.y;
			}
			
			if ( !m_Inited )
			{
				m_Effects = GetComponentsInChildren<CEffect>();
				m_Inited = true;
			}
			
			for (int i = 0, cnt = m_Effects.Length; i < cnt; ++i)
			{
				m_Effects[i].Apply (this);
			}
			
			m_UnregTickHandle = CTickMgr.Register( OnTick, ETickType.Loop );
			// The object was activated first so its children could be found and applied;
			// visibility now follows the IFX's Visible flag.
			gameObject.SetActive(m_FX.Visible);
			m_PlayTime = DateTime.Now;

			// 启用抛体方式计算初始值
			if (m_ThrowHeight != 0 && m_Speed > 0)
			{
				// 计算层层关系
				Vector3 srcPosition = transform.position;
				// The current target position is copied into m_DestPosition and following is
				// switched off, so the arc is computed against one point.
				Vector3 destPosition = (m_DestRO != null && m_bUseDestRO) ? m_DestRO.GetSlotPosition(m_DestSlot) : m_DestPosition;
				m_DestPosition = destPosition;
				m_bUseDestRO = false;
				Vector3 updown = destPosition - srcPosition;
				updown.y = 0;
				float dis = updown.magnitude;
				if (m_ThrowHeight < 0)
				{
					// For example, 0.5 is stored as -0.5 and, with dis = 10, becomes a height of
					// 5.
					m_ThrowHeight = -m_ThrowHeight * dis;
				}
				// 计算加速度
				float maxDuration = dis / m_Speed;
				// An explicit max duration overrides distance divided by speed.
				if (m_MaxDuration > 0)
				{
					maxDuration = m_MaxDuration;
				}
				else
				{
					m_MaxDuration = maxDuration;
				}
				// With zero distance and no set duration, no arc values are computed.
				if (maxDuration <= 0)
				{
					return;
				}
                // This is the start height minus the target height, so it is negative when the
                // target sits higher.
                float updown2 = srcPosition.y - destPosition.y;
                // When the target sits at least as high as the apex, the apex is placed at the
                // target: a = 2h/T² and vy = aT. For example, h = 4 and T = 2 give a = 2 and vy =
                // 4.
                if (updown2 < 0&& Mathf.Abs(updown2)>=m_ThrowHeight)
                {
                    m_ThrowHeight = Mathf.Abs(updown2);
                    m_Accelerate = 2 * m_ThrowHeight / (maxDuration * maxDuration);
                    m_SpeedX = updown.x / maxDuration;
                    m_SpeedY = m_Accelerate * maxDuration;
                    m_SpeedZ = updown.z / maxDuration;
                }
                else
                {
                    // Otherwise the bullet rises a, then falls b = a + (start − target). Fall time
                    // over rise time is sqrt(b/a), so t2 here is the rise time. For example, a =
                    // 4, b = 6 and T = 2 give t2 ≈ 0.899, accel ≈ 9.9 and vy ≈ 8.9.
                    float a = m_ThrowHeight;
                    float b = m_ThrowHeight + updown2;
                    float x2 = Mathf.Sqrt(b / a);
                    float t2 = maxDuration / (1 + x2);
                    m_Accelerate = 2 * m_ThrowHeight / (t2 * t2);
                    m_SpeedX = updown.x / maxDuration;
                    m_SpeedY = m_Accelerate * t2;
                    m_SpeedZ = updown.z / maxDuration;
                }
            }
		}

		// 特效绑定物件的逻辑时间刷新，根据实体变化情况，重新刷新特效的各项数据(播放速度,缩放,旋转,位置)
		private void OnTick()
		{
			if (m_Destroy)
			{
				m_FX.Destroy();
				return;
			}
			// 计算时间差
			float fDeltaTime = (float)CTickMgr.Interval / 1000.0F;
			// 坐标
			// 若访问了目标点，则进行坐标刷新
			Vector3 destPosition = (m_DestRO != null && m_bUseDestRO) ? m_DestRO.GetSlotPosition(m_DestSlot) : m_DestPosition;
			Vector3 selfPosition = transform.position;
			// 计算移动距离
			float fDalteDis = m_Speed * m_PlaySpeed * fDeltaTime;
			// 计算下飞行执行时间
			float fPalyTime = (float)DateTime.Now.Subtract(m_PlayTime).TotalSeconds;
			if (!m_bArrive)
			{
				// 修改朝向
				Vector3 updown = destPosition - selfPosition;
				if (m_Accelerate > 0 && m_SpeedY > 0)
				{   
					// In arc mode the bullet faces along its current velocity, whose vertical part
					// is vy − a·t.
					transform.rotation = Quaternion.LookRotation(new Vector3(m_SpeedX, m_SpeedY - m_Accelerate * fPalyTime, m_SpeedZ));
				}
				else
				{
					// In straight mode the bullet re-aims only while more than one step remains,
					// so it never looks along a near-zero vector at arrival.
					if (updown.magnitude > fDalteDis)
					{
						transform.rotation = Quaternion.LookRotation(updown);
					}
				}
			}
			else 
			{
                
				// The end effect is spawned once, at the arrival position and rotation, and is
				// passed the local Y scale as its height.
				if(m_EndFxId > 0 && transform!=null && !m_bEndFxPlayed)
				{
					m_bEndFxPlayed = true;
                    // 拖尾特效
					Vector3 pos = transform.position;
					float height = transform.localScale.y;
					CEffectMgr.Inst.AddWorldAbsPosistionFX(m_EndFxId, pos.x, pos.y, pos.z, this.transform.rotation.eulerAngles.x, this.transform.rotation.eulerAngles.y, this.transform.rotation.eulerAngles.z, height);
				}
			}

			float destDis = Vector3.Distance(destPosition, selfPosition);
			// 和目标点或最近距离，进行时间判定
			if (destDis < fDalteDis || (m_MaxDuration > 0 && fPalyTime > m_MaxDuration))
			{
				// The arrival time is recorded only on the first arriving tick, so the delay
				// counts from there.
				if (!m_bArrive)
				{
					m_ArriveTime = DateTime.Now;
				}
				
				if (m_DelayDestroy > 0)
				{
					// m_DelayDestroy is in seconds. Setting m_Destroy makes the next tick call
					// m_FX.Destroy.
					if (DateTime.Now.Subtract(m_ArriveTime).TotalMilliseconds >= m_DelayDestroy * 1000)
					{
						m_Destroy = true;
					}
				}
				else
				{
					m_Destroy = true;    
				}
				// The bullet snaps to the target, and keeps following a moving target during the
				// delay.
				transform.position = destPosition;
				m_bArrive = true;
			}
			else 
			{
				// 抛体部分计算距离
				if (m_Accelerate > 0 && m_SpeedY > 0)
				{
					Vector3 selfPos = transform.position;
					// x and z advance per tick, but y comes from the closed form relative to the
					// start height, so vertical error never accumulates.
					selfPos.x = selfPos.x + m_SpeedX * fDeltaTime;
					selfPos.y = m_SrcPosition.y + m_SpeedY * fPalyTime- 0.5f* m_Accelerate * fPalyTime * fPalyTime;
					selfPos.z = selfPos.z + m_SpeedZ * fDeltaTime;
					transform.position = selfPos;
				}
				else 
				{
					// Straight flight steps a fixed distance toward the current target.
					transform.position += (destPosition - selfPosition).normalized * fDalteDis;
				}
			}
		}

        public override uint GetEndFxId()
        {
			return m_EndFxId;
        }

		/// <summary>
		/// A flySpeed of 0 or less keeps the inspector's m_Speed. A start at or before CTickMgr.Now
		/// plays at once; a later start schedules a single Play after the difference.
		/// </summary>
		public void Init(IFX fx, uint endfxId,CRenderObject srcRO, CRenderObject destRO,
			ulong start, float flySpeed, float maxDuration = 0, float playspeed = 1.0f,float fHeight = 0)
		{
			// 设置不可见，避免意外的出现
			this.gameObject.SetActive (false);

			if (flySpeed > 0)
			{
				m_Speed = flySpeed;
			}
			m_PlaySpeed	= playspeed;
			m_FX		= fx;
			m_EndFxId	= endfxId;
			m_Destroy	= false;
			m_SrcRO		= srcRO;
			m_DestRO	= destRO;
			m_bUseDestRO= true;
			m_MaxDuration	= maxDuration;
			m_ThrowHeight	= fHeight;
			if (start <= CTickMgr.Now)
			{
				Play();
			}
			else 
			{
				m_UnregTickHandle = CTickMgr.Register( Play, (uint)(start - CTickMgr.Now), ETickType.Once );
			}
		}

		/// <summary>
		/// Fixed-point variant. m_bUseDestRO is false, so Play copies the launch height into
		/// m_DestPosition.
		/// </summary>
		public void Init(IFX fx, uint endfxId, CRenderObject srcRO, Vector3 destPosition,
			ulong start, float flySpeed, float maxDuration = 0, float playspeed = 1.0f, float fHeight = 0)
		{
			// 设置不可见，避免意外的出现
			this.gameObject.SetActive (false);
			if (flySpeed > 0)
			{
				m_Speed = flySpeed;
			}
			m_PlaySpeed		= playspeed;
			m_FX			= fx;
			m_EndFxId		= endfxId;
			m_Destroy		= false;
			m_SrcRO 		= srcRO;
			m_DestRO 		= null;
			m_bUseDestRO	= false;
			m_DestPosition	= destPosition;
			m_MaxDuration	= maxDuration;
			m_ThrowHeight	= fHeight;
			if (start <= CTickMgr.Now)
			{
				Play();
			}
			else 
			{
				m_UnregTickHandle = CTickMgr.Register( Play, (uint)(start - CTickMgr.Now), ETickType.Once );
			}
		}
		
		/// <summary>
		/// Unregisters any pending tick and reactivates the object so GetComponentsInChildren can
		/// reach its children, then unloads every child effect.
		/// </summary>
		public override void Unload()
		{
			if (m_UnregTickHandle != null)
			{
				m_UnregTickHandle();
				m_UnregTickHandle = null;
			}
			if ( gameObject.activeSelf == false )
				gameObject.SetActive(true);
			CEffect[] comps = GetComponentsInChildren<CEffect>();
			foreach (CEffect comp in comps)
			{
				comp.Unload();
			}
		}
	}
}
