/*
 * Loads a TrailRenderer's shared materials from stored paths in a coroutine started by RebuildRef,
 * then turns shadow casting off. All loads are started first and then awaited in slot order.
 */
using UnityEngine;
using System.Collections.Generic;

namespace BRASABEX.Engine{
    public class CTrailRendererRef : CComponentRef
    {
        [HideInInspector,SerializeField] private TrailRenderer m_TrailRenderer=null;
        [SerializeField,HideInInspector] private string[] m_MatPath=null;
        
        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            if (m_MatPath != null && m_MatPath.Length > 0)
            {
                int count=m_MatPath.Length;
                WaitForResourceLoad[] wait=new WaitForResourceLoad[count];
                for (int i = 0; i < count; i++)
                {
                    // A null or empty path leaves wait[i] null, so the current material in that
                    // slot is kept.
                    if (!string.IsNullOrEmpty(m_MatPath[i]))
                    {
                        wait[i ]= CResourceMgr.Inst.Load<Material>(m_MatPath[i], false, false);
                    }
                }
                // Edits go into the array returned by sharedMaterials and take effect only through
                // the assignment after the loop.
                Material[] mats=m_TrailRenderer.sharedMaterials;

                for (int index = 0; index < count; index++)
                {
                    if (wait[index] != null)
                    {
                        yield return wait[index];
                        mats[index] = wait[index].Resource as Material;
                    }
                }
                m_TrailRenderer.sharedMaterials = mats;
            }
            // Shadow casting is switched off even when no material paths are set.
            m_TrailRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        }
        
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

}
