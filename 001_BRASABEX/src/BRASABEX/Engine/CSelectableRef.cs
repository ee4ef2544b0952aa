/*
 * Rebuilds a Selectable's sprite swap state from three stored paths in a coroutine started by
 * RebuildRef. The highlighted, disabled and pressed sprites are loaded one after another into a
 * fresh SpriteState, which is assigned to the Selectable once at the end.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace BRASABEX.Engine{
    public class CSelectableRef : CComponentRef
    {
        [HideInInspector,SerializeField] private Selectable m_Selectable=null;
        [HideInInspector,SerializeField] private string m_HighlightedSpritePath=null;
        [HideInInspector,SerializeField] private string m_DisabledSpritePath=null;
        [HideInInspector,SerializeField] private string m_PressedSpritepath = null;
        
        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            // When all three paths are empty, the Selectable's existing sprite state is left as
            // is.
            if (!string.IsNullOrEmpty(m_HighlightedSpritePath)||!string.IsNullOrEmpty(m_DisabledSpritePath)||!string.IsNullOrEmpty(m_PressedSpritepath))
            {
                // Because this starts from an empty SpriteState, any state whose path is empty
                // ends up with no sprite, replacing what the Selectable had for it.
                SpriteState state = new SpriteState();
                if (!string.IsNullOrEmpty(m_HighlightedSpritePath))
                {
                    var wait = CResourceMgr.Inst.Load<Sprite>(m_HighlightedSpritePath, false, false);
                    yield return wait;
                    var sp = wait.Resource as Sprite;
                    state.highlightedSprite =sp;
                }

                if (!string.IsNullOrEmpty(m_DisabledSpritePath))
                {
                    var wait = CResourceMgr.Inst.Load<Sprite>(m_DisabledSpritePath, false, false);
                    yield return wait;
                    Sprite sp = wait.Resource as Sprite;
                    state.disabledSprite = sp;
                }

                if(!string.IsNullOrEmpty(m_PressedSpritepath))
                {
                    var wait=CResourceMgr.Inst.Load<Sprite>(m_PressedSpritepath, false, false);
                    yield return wait;
                    Sprite sp = wait.Resource as Sprite;
                    state.pressedSprite = sp;
                }
                // SpriteState is a struct, so the loaded sprites take effect only through this
                // final assignment.
                m_Selectable.spriteState = state;
            }
        }
        
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }
}
