/*
 * Runtime handle for one playing effect, holding its IDs, CBaseFX component, optional coroutine
 * and the render objects that reference it. Child activation requests are queued until
 * ApplyChildActiveCmd forwards them to CEffectMgr and drops the queue. Destroy cancels the
 * coroutine, unloads the component, returns a pooled instance to the pool or destroys it, then
 * unreferences each render object and clears pending commands.
 */
namespace BRASABEX.Engine
{
	#region usings
    using System.Collections.Generic;

    using UnityEngine;
    using BRASABEX.UI;

    using XLua;
    #endregion

    [ReflectionUse]
    public class CFX : IFX
	{
		#region fields
		public uint 			m_FxId;
		public uint 			m_EndFxId;					// 拖尾特效
		public CCoroutine		m_Coroutine;
		public CBaseFX			m_FX;
		public CRenderObject[]	m_ROList;
        public Dictionary<string, bool> m_ChangeChildActiveCmds;
        // 可见
        private bool			m_visible = true;
		#endregion //  fields

        #region API
        public uint GetFxId()
		{
			return m_FxId;
		}

		public uint GetEndFxId(){
			return m_EndFxId;
		}

		public bool Visible 
		{
			get { return m_visible;}
			set 
			{	
				// The old value is kept so SetActive runs only on a real change. Setting it before
				// m_FX exists only stores the flag.
				bool isUpdate = m_visible;
				m_visible = value;
				if (m_FX != null && isUpdate != value)
				{
					m_FX.gameObject.SetActive(m_visible);
				}
			}
		}

		public GameObject gameObject
		{
			get
			{
				if (m_FX != null)
				{
					return m_FX.gameObject;
				}
				return null;
			}
		}

        public void SetChildActiveCmd(string childName, bool bActive)
        {
            if (null == m_ChangeChildActiveCmds)
            {
                m_ChangeChildActiveCmds = new Dictionary<string, bool>();
            }
            // A later request for the same child overwrites the earlier one, so only the last per
            // name is applied.
            m_ChangeChildActiveCmds[childName] = bActive;
        }

        public void ApplyChildActiveCmd()
        {
            if (null != m_ChangeChildActiveCmds)
            {
                foreach (var pair in m_ChangeChildActiveCmds)
                {
                    CEffectMgr.Inst.ChangeIFxChildActive(this, pair.Key, pair.Value, false);
                }
                m_ChangeChildActiveCmds.Clear();
                m_ChangeChildActiveCmds = null;
            }
        }

		public void Destroy()
		{
			if (m_Coroutine != null)
			{
				CCoroutineMgr.Inst.CancelCoroutine(m_Coroutine);
				m_Coroutine = null;
			}
			if (m_FX != null)
			{

                // UI effects are only unloaded here; their object is neither pooled nor destroyed.
                if(m_FX is CUIFx)
                {
                    m_FX.Unload();
                    m_FX = null;

                }
                else
                {
                    m_FX.Unload();
                    var obj = m_FX.gameObject;
                    // m_FX is cleared before disposal, so a repeated Destroy skips this block.
                    m_FX = null;

                    if (EffectPoolManager.Instance.IsInstanceInCachePool(obj))
                    {
                        // The instance is reparented under the world effect root before it goes
                        // back to the pool.
                        obj.transform.SetParent(CEffectMgr.Inst.WorldFxRoot.transform);
                        EffectPoolManager.Instance.Despawn(obj);
                    }
                    else
                    {
                        CResourceMgr.Inst.Destroy(obj);
                    }
                }

			}

            // 解除注册的RO
            if (m_ROList != null)
            {
                // Each referencing render object drops this effect, then the list is nulled so a
                // second Destroy does nothing here.
                for (int i = 0, cnt = m_ROList.Length; i < cnt; ++i)
                {
                    m_ROList[i].UnRefFX(this);
                }
                m_ROList = null;
            }

            if (null != m_ChangeChildActiveCmds)
            {
                m_ChangeChildActiveCmds.Clear();
                m_ChangeChildActiveCmds = null;
            }
        }

        /// <summary>
        /// This only affects UI effects; any other effect type ignores the call.
        /// </summary>
        public void PauseAnimator(bool isPause)
        {
            if(m_FX != null && m_FX is CUIFx)
            {
                (m_FX as CUIFx).PauseAnimator( isPause );
            }
        }

        public void PauseParticleSystem(bool isPause)
        {
            if (m_FX != null && m_FX is CUIFx)
            {
                (m_FX as CUIFx).PauseParticleSystem(isPause);
            }
        }
		#endregion // API
	}
}
