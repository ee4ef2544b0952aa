/*
 * Loads a material from a stored path in a coroutine and assigns it to RenderSettings.skybox,
 * which changes the skybox for the whole scene and not just this object. An empty path leaves the
 * skybox unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

namespace BRASABEX.Engine{
    public class CRenderSceneRef : CComponentRef
    {
        [HideInInspector,SerializeField] private string m_SkyboxMaterialPath=null;
        
        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            if(!string.IsNullOrEmpty(m_SkyboxMaterialPath))
            {
                var wait=CResourceMgr.Inst.Load<Material>(m_SkyboxMaterialPath,false,false);
                yield return wait;
                RenderSettings.skybox = wait.Resource as Material;
            }
        }
        
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }
}
