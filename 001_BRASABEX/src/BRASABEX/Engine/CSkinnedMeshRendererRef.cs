/*
 * Rebuilds a SkinnedMeshRenderer's shared mesh and shared materials from stored paths in a
 * coroutine started by RebuildRef, then turns shadow casting off. Every load is started before any
 * is awaited, and results are applied mesh first, then materials in slot order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;



namespace BRASABEX.Engine{
    public class CSkinnedMeshRendererRef : CComponentRef
    {
        [HideInInspector,SerializeField]private SkinnedMeshRenderer m_SkinnedMeshRenderer = null;
        [SerializeField,HideInInspector]private string m_MeshPath = null;
        [SerializeField,HideInInspector]private string[] m_MatPath = null;
        
        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            // Without a renderer nothing is loaded and shadow casting is left unchanged.
            if (m_SkinnedMeshRenderer == null)
            {
                yield break;
            }
            WaitForResourceLoad waitMesh = null;
            WaitForResourceLoad[] waitMat = null;
            // Only a null mesh path skips the load; an empty string is still passed to the loader.
            if (m_MeshPath != null)
            {
                waitMesh = CResourceMgr.Inst.Load<Mesh>(m_MeshPath, false, false);
            }

            if (m_MatPath != null && m_MatPath.Length > 0)
            {
                int matLen=m_MatPath.Length;
                waitMat=new WaitForResourceLoad[matLen];
                for (int i = 0; i < matLen; i++)
                {
                    // A null entry leaves waitMat[i] null, so the material in that slot is kept.
                    if (m_MatPath[i] != null)
                    {
                        waitMat[i]=CResourceMgr.Inst.Load<Material>(m_MatPath[i],false,false);
                    }
                }
            }

            if (waitMesh != null)
            {
                yield return waitMesh;
                m_SkinnedMeshRenderer.sharedMesh = waitMesh.Resource as Mesh;
            }

            if (waitMat != null)
            {
                int count=waitMat.Length;
                // Unity's sharedMaterials getter returns a copy of the array. Edits made here
                // apply only through the assignment after the loop, with path slot i mapping to
                // material slot i.
                Material[] mats=m_SkinnedMeshRenderer.sharedMaterials;
                for (int index = 0; index < count; index++)
                {
                    if (waitMat[index] != null)
                    {
                        yield return waitMat[index];
                        mats[index] = waitMat[index].Resource as Material;
                    }
                }
                m_SkinnedMeshRenderer.sharedMaterials = mats;
            }
            m_SkinnedMeshRenderer.shadowCastingMode = ShadowCastingMode.Off;
        
        }
        
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

}
