/*
 * Restores a UGUIButtonWithCD's on and off sprites from stored paths in a coroutine started by
 * RebuildRef. The on sprite is loaded and assigned before the off sprite is requested, and an
 * empty path leaves that sprite unchanged.
 */
using UnityEngine;
using System.Collections.Generic;
using BRASABEX.UI;

namespace BRASABEX.Engine{
    public class CUGUIButtonWithCDRef : CComponentRef
    {
        [HideInInspector,SerializeField] private UGUIButtonWithCD m_UGUIButtonWithCD=null;
        [HideInInspector,SerializeField] private string m_OnSpritePath=null;
        [HideInInspector,SerializeField] private string m_OffSpritePath=null;
        
        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            if (!string.IsNullOrEmpty(m_OnSpritePath))
            {
                var wait = CResourceMgr.Inst.Load<Sprite>(m_OnSpritePath, false, false);
                yield return wait;
                // A resource that is not a Sprite becomes null through the as cast and is assigned
                // as null.
                var sp = wait.Resource as Sprite;
                m_UGUIButtonWithCD.m_OnSprite = sp;
            }

            if (!string.IsNullOrEmpty(m_OffSpritePath))
            {
                var wait = CResourceMgr.Inst.Load<Sprite>(m_OffSpritePath, false, false);
                yield return wait;
                var sp = wait.Resource as Sprite;
                m_UGUIButtonWithCD.m_OffSprite = sp;
            }
        }
        
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }
}
