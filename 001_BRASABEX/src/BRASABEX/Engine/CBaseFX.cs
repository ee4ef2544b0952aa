using UnityEngine;

namespace BRASABEX.Engine
{
	// 特效物体的根节点播放控制器
	abstract public class CBaseFX : MonoBehaviour
	{
        public bool IsTroopFx = false;
		public string m_KeyFrame;
        public string m_SufferKeyFrame;

        [HideInInspector]
        public float m_PlaySpeed = 1;
		public float m_Scale = 1.0f;	// 特效播放的缩放倍数
		
		abstract public void Unload();

		virtual public uint GetEndFxId(){ return 0; }
		
		// Awake is called when the script instance is being loaded.
		virtual protected void Awake() 
		{
           
		}
	}
}
