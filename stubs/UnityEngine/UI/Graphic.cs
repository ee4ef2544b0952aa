// Stand-in for the Unity engine: Graphic and MaskableGraphic (mesh rebuilt through VertexHelper and the IMeshModifier components).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour, ICanvasElement
    {
        static Material s_DefaultUI;
        static readonly VertexHelper s_VertexHelper = new VertexHelper();

        [SerializeField] protected Material m_Material;
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private bool m_RaycastTarget = true;

        bool m_VertsDirty;
        bool m_MaterialDirty;

        protected bool useLegacyMeshGeneration { get; set; }

        public static Material defaultGraphicMaterial
        {
            get
            {
                if (s_DefaultUI == null)
                {
                    s_DefaultUI = new Material(Shader.Find("UI/Default"));
                }
                return s_DefaultUI;
            }
        }

        public virtual Color color
        {
            get { return m_Color; }
            set
            {
                if (m_Color != value)
                {
                    m_Color = value;
                    SetVerticesDirty();
                }
            }
        }

        public virtual bool raycastTarget
        {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
        }

        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }

        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultMaterial; }
            set
            {
                if (m_Material != value)
                {
                    m_Material = value;
                    SetMaterialDirty();
                }
            }
        }

        public virtual Material materialForRendering
        {
            get
            {
                Material m = material;
                List<IMaterialModifier> modifiers = new List<IMaterialModifier>();
                GetComponents(modifiers);
                foreach (IMaterialModifier modifier in modifiers)
                {
                    m = modifier.GetModifiedMaterial(m);
                }
                return m;
            }
        }

        public virtual Texture mainTexture { get { return null; } }

        public RectTransform rectTransform { get { return transform as RectTransform; } }

        public Canvas canvas
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null && c.isActiveAndEnabled)
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public CanvasRenderer canvasRenderer
        {
            get
            {
                CanvasRenderer r = GetComponent<CanvasRenderer>();
                return r != null ? r : gameObject.AddComponent<CanvasRenderer>();
            }
        }

        public int depth { get { return canvasRenderer.absoluteDepth; } }

        public virtual void SetAllDirty()
        {
            SetLayoutDirty();
            SetVerticesDirty();
            SetMaterialDirty();
        }

        public virtual void SetLayoutDirty()
        {
            if (IsActive())
            {
                LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
            }
        }

        public virtual void SetVerticesDirty()
        {
            if (IsActive())
            {
                m_VertsDirty = true;
                CanvasUpdateRegistry.RegisterCanvasElementForGraphicRebuild(this);
            }
        }

        public virtual void SetMaterialDirty()
        {
            if (IsActive())
            {
                m_MaterialDirty = true;
                CanvasUpdateRegistry.RegisterCanvasElementForGraphicRebuild(this);
            }
        }

        public virtual void Rebuild(CanvasUpdate update)
        {
            if (update != CanvasUpdate.PreRender)
            {
                return;
            }
            if (m_VertsDirty)
            {
                m_VertsDirty = false;
                UpdateGeometry();
            }
            if (m_MaterialDirty)
            {
                m_MaterialDirty = false;
                UpdateMaterial();
            }
        }

        public virtual void LayoutComplete() { }
        public virtual void GraphicUpdateComplete() { }

        protected virtual void UpdateMaterial()
        {
            canvasRenderer.SetMaterial(materialForRendering, 0);
            canvasRenderer.SetTexture(mainTexture);
        }

        protected virtual void UpdateGeometry()
        {
            VertexHelper vh = s_VertexHelper;
            vh.Clear();
            if (rectTransform != null && rectTransform.rect.width >= 0f && rectTransform.rect.height >= 0f)
            {
                OnPopulateMesh(vh);
            }
            List<IMeshModifier> modifiers = new List<IMeshModifier>();
            GetComponents(modifiers);
            foreach (IMeshModifier modifier in modifiers)
            {
                modifier.ModifyMesh(vh);
            }
            List<UIVertex> verts = new List<UIVertex>();
            List<int> indices = new List<int>();
            vh.GetMesh(verts, indices);
            canvasRenderer.SetMesh(verts, indices);
        }

        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            Rect r = GetPixelAdjustedRect();
            vh.Clear();
            vh.AddRect(r, color);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetAllDirty();
        }

        protected override void OnDisable()
        {
            CanvasUpdateRegistry.UnRegisterCanvasElementForRebuild(this);
            CanvasRenderer r = GetComponent<CanvasRenderer>();
            if (r != null)
            {
                r.Clear();
            }
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
            base.OnDisable();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            if (gameObject.activeInHierarchy)
            {
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }

        protected override void OnDidApplyAnimationProperties()
        {
            SetAllDirty();
        }

        public virtual void SetNativeSize() { }

        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            if (!isActiveAndEnabled)
            {
                return false;
            }
            List<Component> components = new List<Component>();
            for (Transform t = transform; t != null; t = t.parent)
            {
                t.GetComponents(components);
                bool ignoreParents = false;
                foreach (Component c in components)
                {
                    Behaviour b = c as Behaviour;
                    ICanvasRaycastFilter filter = c as ICanvasRaycastFilter;
                    if (filter == null || (b != null && !b.isActiveAndEnabled))
                    {
                        continue;
                    }
                    if (!filter.IsRaycastLocationValid(sp, eventCamera))
                    {
                        return false;
                    }
                    CanvasGroup group = c as CanvasGroup;
                    if (group != null && group.ignoreParentGroups)
                    {
                        ignoreParents = true;
                    }
                }
                if (ignoreParents || t.GetComponent<Canvas>() is Canvas cv && cv.overrideSorting)
                {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the point unchanged, whereas Unity snaps it to the pixel grid on a pixel-perfect
        /// canvas that is not in world space.
        /// </summary>
        public Vector2 PixelAdjustPoint(Vector2 point)
        {
            return point;
        }

        /// <summary>
        /// Always returns the raw rect in this stub, while Unity rounds it to whole pixels on a
        /// pixel-perfect canvas.
        /// </summary>
        public Rect GetPixelAdjustedRect()
        {
            return rectTransform != null ? rectTransform.rect : new Rect();
        }

        /// <summary>
        /// Sets the renderer color at once and ignores duration and ignoreTimeScale, whereas Unity
        /// tweens toward the target color over the duration.
        /// </summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            Color c = canvasRenderer.GetColor();
            canvasRenderer.SetColor(useAlpha ? targetColor : new Color(targetColor.r, targetColor.g, targetColor.b, c.a));
        }

        /// <summary>
        /// Also takes effect at once and ignores duration and ignoreTimeScale, unlike Unity's
        /// tweened alpha fade.
        /// </summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            canvasRenderer.SetAlpha(alpha);
        }

    }

    public abstract class MaskableGraphic : Graphic, IMaterialModifier
    {
        [SerializeField] private bool m_Maskable = true;

        public bool maskable
        {
            get { return m_Maskable; }
            set
            {
                if (m_Maskable != value)
                {
                    m_Maskable = value;
                    SetMaterialDirty();
                }
            }
        }

        /// <summary>
        /// Always returns the base material, so a graphic under a Mask never gets a stencil-testing
        /// material here, unlike Unity's MaskableGraphic.
        /// </summary>
        public virtual Material GetModifiedMaterial(Material baseMaterial)
        {
            return baseMaterial;
        }
    }
}
