
/*
 * Plain data holders. CUIFxDataInfo pairs a prefab with a usage flag that starts false. CFXInfo
 * stores an effect's path, type, keyframe names and speed once in its constructor, and afterwards
 * only IsImportant can be changed.
 */
using UnityEngine;


namespace BRASABEX.Engine
{
    public class CUIFxDataInfo
    {
        public GameObject m_Prefab;
        public bool m_Used;

        public CUIFxDataInfo(GameObject obj)
        {
            m_Prefab = obj;
            m_Used = false;
        }
    }

	public class CFXInfo
	{
		public CFXInfo (string path, bool important, EnumFXType type, string keyFrame, string sufferKeyFrame,float speed = 0)
		{
			Path = path;
			IsImportant = important;
			FxType = type;
			KeyFrame = keyFrame;
			SufferKeyFrame = sufferKeyFrame;
            // Speed stays 0 when the caller omits it.
            Speed = speed;
		}

		public string Path
		{
			get;
			private set;
		}

		// 特效类型： 相对自己（人物特效），相对世界
		public EnumFXType FxType
		{
			get;
			private set;
		}

		// 特效播放时掉血时机
		public string KeyFrame
		{
			get;
			private set;
		}

		// 被击中播放特效时掉血时机
		public string SufferKeyFrame
		{
			get;
			private set;
		}
        // 速度
        public float Speed
        {
            get;
            private set;
        }

		// 是否重要，不重要可能被删除
		public bool IsImportant
		{
			get;
			set;
		}
		
	}
}
