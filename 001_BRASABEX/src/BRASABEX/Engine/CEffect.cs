using UnityEngine;

namespace BRASABEX.Engine
{
	public class CEffect : MonoBehaviour
	{
		protected float	m_PlaySpeed = 1;									// 播放速度

		// 提供给子类属性，提供最少接口
		public virtual void Apply( CBaseFX fx )
		{
			if ( fx != null )
			{
				m_PlaySpeed	= fx.m_PlaySpeed;
			}
			else 
			{
				m_PlaySpeed = 1;
			}
		}
		// Awake is called when the script instance is being loaded.
		virtual protected void Awake()
		{

		}

		// 释放,这个函数必须实现
		virtual public void Unload()
		{

		}

		virtual public float Duration { get { return -1; } }	// 效果占有时间

		virtual public bool IsImportant { get { return true; } }		// 是否重要。不重要的特效在进入高质量模式时将会被切换到低质量或者卸载掉

	}
}
