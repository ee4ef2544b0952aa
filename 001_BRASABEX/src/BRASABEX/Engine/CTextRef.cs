/*
 * Restores a Text component's font and material from stored paths. The coroutine started by
 * RebuildRef puts the loaded font into FontCacheManager under its path and assigns the material
 * directly. Start then reads the font back from the cache by the same path and lets an attached
 * LocalizeFont reapply its settings.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;
using BRASABEX.UI;

namespace BRASABEX.Engine{
    public class CTextRef : CComponentRef
    {
        [SerializeField,HideInInspector] private Text m_Text =null;
        [SerializeField, HideInInspector] private string m_FontPath = null;
        [SerializeField, HideInInspector] private string m_MaterialPath = null;
        
        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            if (!string.IsNullOrEmpty(m_FontPath))
            {
                var wait = CResourceMgr.Inst.Load<Font>(m_FontPath, false, false);
                yield return wait;
                var font = wait.Resource as Font;

                // The cache is keyed by path, so a font already cached under this path is not
                // replaced by the newly loaded one.
                bool isExisted = FontCacheManager.Instance.IsFontExist(m_FontPath);
                if (!isExisted)
                {
                    FontCacheManager.Instance.AddFont(m_FontPath, font);//缓存使用到的字体 
                }
            }


            if (!string.IsNullOrEmpty(m_MaterialPath))
            {
                var wait = CResourceMgr.Inst.Load<Material>(m_MaterialPath, false, false);
                yield return wait;
                var mat = wait.Resource as Material;
                m_Text.material =mat;
            }
        }
        
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }

        void Start()
        {
            m_Text.font = FontCacheManager.Instance.GetFont(m_FontPath);//使用的时候 获取
            var controller = m_Text.gameObject.GetComponent<LocalizeFont>();      
            if ( controller != null)
            {
                controller.ApplyFontSetting();
            }
        }

        void OnDestroy()
        {
            // Drops this Text's reference to the cached font when the object is destroyed.
            m_Text.font = null;
        }


    }
}
