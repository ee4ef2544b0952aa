/*
 * Restores a SwitchButton's off and on background sprites from stored paths in a coroutine started
 * by RebuildRef. The off sprite is loaded and assigned before the on sprite is requested, and an
 * empty path leaves that sprite unchanged.
 */
using UnityEngine;
using System.Collections.Generic;
using BRASABEX.UI;

namespace BRASABEX.Engine{
    public class CSwitchButtonRef : CComponentRef
    {
        [SerializeField,HideInInspector] private SwitchButton m_SwitchButton=null;
        [HideInInspector,SerializeField]private string m_OffSpritePath=null;
        [HideInInspector,SerializeField]private string m_OnSpritePath=null;
        
        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            if (!string.IsNullOrEmpty(m_OffSpritePath))
            {
                var wait = CResourceMgr.Inst.Load<Sprite>(m_OffSpritePath, false, false);
                yield return wait;
                // The as cast yields null when the resource is not a Sprite, and that null is
                // assigned to the button.
                var sp = wait.Resource as Sprite;
                m_SwitchButton.m_OffBgSprite = sp;
            }

            if (!string.IsNullOrEmpty(m_OnSpritePath))
            {
                var wait = CResourceMgr.Inst.Load<Sprite>(m_OnSpritePath, false, false);
                yield return wait;
                var sp = wait.Resource as Sprite;
                m_SwitchButton.m_OnBgSprite = sp;
            }
        }
        
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }
}
