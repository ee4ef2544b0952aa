/*
 * Fills a UGUISpriteAnimation's frames and default sprite from stored paths in a coroutine started
 * by RebuildRef. Frames are loaded one at a time in list order and appended to SpriteFrames, so
 * they add to any frames already there.
 */
using UnityEngine;
using System.Collections.Generic;

namespace BRASABEX.Engine{
    public class CSpriteAnimationRef : CComponentRef
    {
        [HideInInspector,SerializeField] private UGUISpriteAnimation m_SpriteAnimation=null;
        [SerializeField,HideInInspector] private string m_DefaultSpritePath=null;
        [SerializeField,HideInInspector] private List<string> m_SpritePathList = new List<string>();
        
        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            if (m_SpritePathList.Count > 0)
            {
                foreach(var spritePath in m_SpritePathList)
                {
                    // Empty paths are skipped, so the number of frames added can be smaller than
                    // the number of paths.
                    if (!string.IsNullOrEmpty(spritePath))
                    {
                        var wait = CResourceMgr.Inst.Load<Sprite>(spritePath, false, false);
                        yield return wait;
                        var sp = wait.Resource as Sprite;
                        m_SpriteAnimation.SpriteFrames.Add(sp);
                    }
                }

                // The default sprite is loaded only when the frame path list is non-empty.
                if (!string.IsNullOrEmpty(m_DefaultSpritePath))
                {
                    var wait = CResourceMgr.Inst.Load<Sprite>(m_DefaultSpritePath, false, false);
                    yield return wait;
                    Sprite sp = wait.Resource as Sprite;
                    m_SpriteAnimation.m_DefaultSprite = sp;
                }
            }
        }
        
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

}
