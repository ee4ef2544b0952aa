/*
 * Loads a sprite from its stored path in a coroutine started by RebuildRef and assigns it to the
 * SpriteRenderer once loaded. An empty path leaves the renderer's sprite as is.
 */
using UnityEngine;
using System.Collections.Generic;

namespace BRASABEX.Engine{
    public class CSpriteRendererRef : CComponentRef
    {
        [SerializeField,HideInInspector] private SpriteRenderer m_SpriteRenderer =null;
        [SerializeField,HideInInspector] private string m_SpritePath=null;
        
        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            if (!string.IsNullOrEmpty(m_SpritePath))
            {
                var wait = CResourceMgr.Inst.Load<Sprite>(m_SpritePath, false, false);
                yield return wait;
                // A loaded resource that is not a Sprite becomes null here.
                var sp = wait.Resource as Sprite;
                m_SpriteRenderer.sprite = sp;
            }
        }
        
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

}
