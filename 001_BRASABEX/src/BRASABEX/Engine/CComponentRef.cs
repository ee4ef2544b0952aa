/*
 * Restores asset references on scene components at runtime. Each subclass keeps its target
 * component and resource paths in hidden serialized fields. RebuildRef starts a coroutine through
 * CCoroutineMgr that requests assets from CResourceMgr, yields on each wait handle and assigns the
 * results, and it returns the CCoroutine so the caller can wait for completion. Where an array of
 * assets is needed, every request is issued before the first yield so they load concurrently, and
 * the results are applied in array order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace BRASABEX.Engine
{
    /// <summary>
    /// m_AniPath and m_AniName are parallel arrays: the clip loaded from path i is added under name
    /// i.
    /// </summary>
    public class CAnimationRef : CComponentRef
    {
        [HideInInspector]
        [SerializeField]
        private Animation m_Animation;
        [HideInInspector]
        [SerializeField]
        private string m_DefaultAniName;
        [HideInInspector]
        [SerializeField]
        private string[] m_AniPath;
        [HideInInspector]
        [SerializeField]
        private string[] m_AniName;
        
        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            if(m_AniPath != null && m_AniPath.Length > 0)
            {
                int clipCount = m_AniPath.Length;
                WaitForResourceLoad[] waitClips = new WaitForResourceLoad[clipCount];
                for (int i = 0; i < clipCount; ++i)
                {
                    waitClips[i] = CResourceMgr.Inst.Load<AnimationClip>(m_AniPath[i]);
                }
                // Example: with three paths, all three requests are already running; clip 0 is
                // added as soon as its load finishes, even if clip 2 finished earlier.
                for(int i = 0; i < clipCount; ++i)
                {
                    yield return waitClips[i];
                    AnimationClip clip = waitClips[i].Resource as AnimationClip;
                    m_Animation.AddClip(clip, m_AniName[i]);
                }
                // The default clip is looked up by name only after all clips are added, so GetClip
                // can find a clip loaded in this pass.
                if(m_DefaultAniName != null)
                {
                    m_Animation.clip = m_Animation.GetClip(m_DefaultAniName);
                }
                // Switching the object off and on again makes enable-time behaviour of the
                // Animation, such as automatic playback of the default clip, run again with the
                // new clips.
                m_Animation.gameObject.SetActive(false);
                m_Animation.gameObject.SetActive(true);
            }
        }
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

    public class CAnimatorRef : CComponentRef
    {
        [HideInInspector]
        [SerializeField]
        private Animator m_Animator;
        [HideInInspector]
        [SerializeField]
        private string m_AvatarPath;
        [HideInInspector]
        [SerializeField]
        private string m_ControllerPath;

        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            // Without a controller path nothing is restored, even if an avatar path is set.
            if(!string.IsNullOrEmpty(m_ControllerPath))
            {
                // The controller request starts before the avatar wait, so both load at once; the
                // avatar is still assigned before the controller.
                var waitController = CResourceMgr.Inst.Load<RuntimeAnimatorController>(m_ControllerPath);
                if(!string.IsNullOrEmpty(m_AvatarPath))
                {
                    var waitAvatar = CResourceMgr.Inst.Load<Avatar>(m_AvatarPath);
                    yield return waitAvatar;
                    m_Animator.avatar = waitAvatar.Resource as Avatar;
                }
                yield return waitController;
                m_Animator.runtimeAnimatorController = waitController.Resource as RuntimeAnimatorController;
            }
        }

        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

    /// <summary>
    /// Subclasses start their restore in RebuildRef and return its coroutine so callers can wait on
    /// it.
    /// </summary>
    public abstract class CComponentRef : MonoBehaviour
    {
        public abstract CCoroutine RebuildRef();
    }

    public class CImageRef : CComponentRef
    {
        [HideInInspector]
        [SerializeField]
        private UnityEngine.UI.Image m_Image;
        [HideInInspector]
        [SerializeField]
        private string m_SpritePath;
        [HideInInspector]
        [SerializeField]
        private string m_MaterialPath;

        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            // Sprite and material are each optional and load one after the other; the material is
            // requested only after the sprite is assigned.
            if(!string.IsNullOrEmpty(m_SpritePath))
            {
                WaitForResourceLoad wait = CResourceMgr.Inst.Load<Sprite>(m_SpritePath);
                yield return wait;
                Sprite sprite = wait.Resource as Sprite;
                m_Image.sprite = sprite;
            }
            if(!string.IsNullOrEmpty(m_MaterialPath))
            {
                WaitForResourceLoad wait = CResourceMgr.Inst.Load<Material>(m_MaterialPath);
                yield return wait;
                m_Image.material = wait.Resource as Material;
            }
        }

        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

    public class CMeshColliderRef : CComponentRef
    {
        [HideInInspector]
        [SerializeField]
        private MeshCollider m_MeshCollider;
        [HideInInspector]
        [SerializeField]
        private string m_Path;

        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            // There is no empty-path check here, so a request is always made for m_Path.
            WaitForResourceLoad wait = CResourceMgr.Inst.Load<Mesh>(m_Path);
            yield return wait;
            m_MeshCollider.sharedMesh = wait.Resource as Mesh;
        }
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

    public class CMeshFilterRef : CComponentRef
    {
        [HideInInspector]
        [SerializeField]
        private MeshFilter m_MeshFilter;
        [HideInInspector]
        [SerializeField]
        private string m_Path;

        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            // The path is requested without checking, and the result is assigned even if the load
            // produced no mesh.
            WaitForResourceLoad wait = CResourceMgr.Inst.Load<Mesh>(m_Path);
            yield return wait;
            m_MeshFilter.sharedMesh = wait.Resource as Mesh;
        }
        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

    public class CMeshRendererRef : CComponentRef
    {
        [SerializeField]
        [HideInInspector]
        private MeshRenderer m_MeshRenderer;
        [SerializeField]
        [HideInInspector]
        private string[] m_MatPath;
        [HideInInspector]
        [SerializeField]
        private int m_LightmapIndex;
        [HideInInspector]
        [SerializeField]
        private Vector4 m_LightmapScaleOffset;

        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            if(m_MatPath != null && m_MatPath.Length > 0)
            {
                int count = m_MatPath.Length;
                WaitForResourceLoad[] waits = new WaitForResourceLoad[count];
                for(int i = 0; i < count; ++i)
                {
                    // An empty entry leaves waits[i] null and keeps the renderer's current
                    // material in that slot. Example: paths {"a", "", "b"} load two materials and
                    // leave slot 1 as it was.
                    if(!string.IsNullOrEmpty(m_MatPath[i]))
                    {
                        waits[i] = CResourceMgr.Inst.Load<Material>(m_MatPath[i]);
                    }
                }
                Material[] mats = m_MeshRenderer.sharedMaterials;
                for (int i = 0; i < count; ++i)
                {
                    if(waits[i] != null)
                    {
                        yield return waits[i];
                        mats[i] = waits[i].Resource as Material;
                    }
                }
                // The whole array is written back in one assignment after all loads finish, so the
                // renderer's materials change together.
                m_MeshRenderer.sharedMaterials = mats;

                // The lightmap settings are reapplied only when material paths exist.
                m_MeshRenderer.lightmapIndex = m_LightmapIndex;
                m_MeshRenderer.lightmapScaleOffset = m_LightmapScaleOffset;

            }
            // Shadow casting is turned off on every rebuild, whether or not any materials were
            // listed.
            m_MeshRenderer.shadowCastingMode = ShadowCastingMode.Off;
        }

        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

    public class CParticleSystemRef : CComponentRef
    {
        [HideInInspector]
        [SerializeField]
        private ParticleSystemRenderer m_Renderer;
        [SerializeField]
        [HideInInspector]
        private string m_MatPath;
        [HideInInspector]
        [SerializeField]
        private string m_TrailMatPath;

        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            // The particle material and the trail material are optional and load one after the
            // other.
            if (!string.IsNullOrEmpty(m_MatPath))
            {
                WaitForResourceLoad wait = CResourceMgr.Inst.Load<Material>(m_MatPath);
                yield return wait;
                m_Renderer.material = wait.Resource as Material;
            }

            if(!string.IsNullOrEmpty(m_TrailMatPath))
            {
                var wait = CResourceMgr.Inst.Load<Material>(m_TrailMatPath);
                yield return wait;
                m_Renderer.trailMaterial = wait.Resource as Material;
            }
        }

        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

    public class CLineRendererRef : CComponentRef
    {
        [HideInInspector]
        [SerializeField]
        private LineRenderer m_LineRenderer;
        [HideInInspector]
        [SerializeField]
        private string[] m_MatPath;

        private IEnumerator<IWaitable> RebuildCoroutine()
        {
            if(m_MatPath != null && m_MatPath.Length > 0)
            {
                int count = m_MatPath.Length;
                WaitForResourceLoad[] waits = new WaitForResourceLoad[count];
                for(int i = 0; i < count; ++i)
                {
                    // As with mesh renderers, an empty entry keeps the existing material in that
                    // slot.
                    if(!string.IsNullOrEmpty(m_MatPath[i]))
                    {
                        waits[i] = CResourceMgr.Inst.Load<Material>(m_MatPath[i]);
                    }
                }
                Material[] mats = m_LineRenderer.sharedMaterials;
                for(int i = 0; i < count; ++i)
                {
                    if(waits[i] != null)
                    {
                        yield return waits[i];
                        mats[i] = waits[i].Resource as Material;
                    }
                }
                m_LineRenderer.sharedMaterials = mats;
            }
            // Shadow casting is switched off even when m_MatPath is null or empty.
            m_LineRenderer.shadowCastingMode = ShadowCastingMode.Off;
        }

        public override CCoroutine RebuildRef()
        {
            return CCoroutineMgr.Inst.StartCoroutine(RebuildCoroutine());
        }
    }

    /// <summary>
    /// Holds only bone names as serialized data; this class has no behaviour of its own.
    /// </summary>
    public class CBoneInfo : MonoBehaviour
    {
        public string m_RootBoneName;
        public string[] m_BoneNames;
    }
}
