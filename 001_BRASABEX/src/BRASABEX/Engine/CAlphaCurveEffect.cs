/*
 * Fades a renderer's material alpha along an animation curve. Apply finds the renderer, captures
 * its colour and resets the timer. Update then evaluates the curve at elapsed time times play
 * speed, clamps it to 0..1 and writes the colour back.
 */
using UnityEngine;


namespace BRASABEX.Engine
{
	// 控制透明度曲线控制器（此方法Unity的粒子系统也可以完成）
	class CAlphaCurveEffect : CEffect
	{

		public AnimationCurve m_Curve;		// 透明度变化曲线
		public Renderer m_Target;			// 渲染对象
		public string m_ColorName = "_TintColor"; 	// 颜色名字（名字同具体shader属性名称有关，需要根据具体shader处理）

		private float m_Time;						// 计时器
		private Color m_Color;						// 颜色

		// Use this for initialization
		void Start() 
		{
			Apply(null);
		}
		
		// Update is called once per frame
		void Update() 
		{
			m_Time += Time.deltaTime;
			m_Color.a = Mathf.Clamp( m_Curve.Evaluate( m_Time * m_PlaySpeed ), 0, 1 );
			m_Target.material.SetColor( m_ColorName, m_Color );
		}

		public override void Apply(CBaseFX fx)
		{
			base.Apply (fx);
			if (m_Target == null)
			{
				m_Target = GetComponent<Renderer>();
			}

			if ( m_Target != null )
			{
				// Only the RGB of this snapshot lasts, because Update overwrites its alpha every
				// frame.
				m_Color = m_Target.material.GetColor( m_ColorName );
				m_Time = 0;
			}
		}
	}
}
