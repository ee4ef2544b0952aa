/*
 * Restores a RawImage's texture and then its material from stored paths, in a coroutine that
 * RebuildRef starts on CCoroutineMgr. Each load is awaited before its result is assigned, and a
 * resource of the wrong type is assigned as null.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace BRASABEX.Engine{
    public class CRawImageRef : CComponentRef
    {
        [SerializeField,HideInInspector] private RawImage m_RawImage=null;
        [SerializeField,HideInInspector] private string m_MaterialPath=null;
        [HideInInspector, SerializeField] private string m_TextruePath = null;
        
        /// <summary>
        /// A null or empty path leaves the current value untouched.
        /// </summary>
        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            if(!string.IsNullOrEmpty(m_TextruePath))
            {
                var wait=CResourceMgr.Inst.Load<Texture>(m_TextruePath,false,false);
                yield return wait;
                m_RawImage.texture=wait.Resource as Texture;
            }

            if(!string.IsNullOrEmpty(m_MaterialPath))
            {
                var wait=CResourceMgr.Inst.Load<Material>(m_MaterialPath,false,false);
                yield return wait;
                m_RawImage.material=wait.Resource as Material;
            }
        }
        
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }

    }

}
