// Stand-in for the Unity engine: Text (laid out by the stand-in TextGenerator, one quad per character).
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] private Font m_Font;
        [SerializeField] private int m_FontSize = 14;
        [SerializeField] private FontStyle m_FontStyle = FontStyle.Normal;
        [SerializeField] private bool m_RichText = true;
        [SerializeField] private bool m_BestFit;
        [SerializeField] private int m_MinSize = 10;
        [SerializeField] private int m_MaxSize = 40;
        [SerializeField] private TextAnchor m_Alignment = TextAnchor.UpperLeft;
        [SerializeField] private bool m_AlignByGeometry;
        [SerializeField] private HorizontalWrapMode m_HorizontalOverflow = HorizontalWrapMode.Wrap;
        [SerializeField] private VerticalWrapMode m_VerticalOverflow = VerticalWrapMode.Truncate;
        [SerializeField] private float m_LineSpacing = 1f;
        [SerializeField] protected string m_Text = string.Empty;

        TextGenerator m_TextCache;
        TextGenerator m_TextCacheForLayout;
        protected bool m_DisableFontTextureRebuiltCallback;
        readonly UIVertex[] m_TempVerts = new UIVertex[4];

        protected Text() { }

        public TextGenerator cachedTextGenerator { get { return m_TextCache ?? (m_TextCache = new TextGenerator()); } }
        public TextGenerator cachedTextGeneratorForLayout { get { return m_TextCacheForLayout ?? (m_TextCacheForLayout = new TextGenerator()); } }

        public override Texture mainTexture
        {
            get { return m_Font != null && m_Font.material != null ? m_Font.material.mainTexture : null; }
        }

        public Font font { get { return m_Font; } set { if (m_Font != value) { m_Font = value; SetAllDirty(); } } }

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? string.Empty;
                if (m_Text != value)
                {
                    m_Text = value;
                    SetVerticesDirty();
                    SetLayoutDirty();
                }
            }
        }

        public bool supportRichText { get { return m_RichText; } set { Set(ref m_RichText, value); } }
        public bool resizeTextForBestFit { get { return m_BestFit; } set { Set(ref m_BestFit, value); } }
        public int resizeTextMinSize { get { return m_MinSize; } set { Set(ref m_MinSize, value); } }
        public int resizeTextMaxSize { get { return m_MaxSize; } set { Set(ref m_MaxSize, value); } }
        public TextAnchor alignment { get { return m_Alignment; } set { Set(ref m_Alignment, value); } }
        public bool alignByGeometry { get { return m_AlignByGeometry; } set { Set(ref m_AlignByGeometry, value); } }
        public int fontSize { get { return m_FontSize; } set { Set(ref m_FontSize, value); } }
        public HorizontalWrapMode horizontalOverflow { get { return m_HorizontalOverflow; } set { Set(ref m_HorizontalOverflow, value); } }
        public VerticalWrapMode verticalOverflow { get { return m_VerticalOverflow; } set { Set(ref m_VerticalOverflow, value); } }
        public float lineSpacing { get { return m_LineSpacing; } set { Set(ref m_LineSpacing, value); } }
        public FontStyle fontStyle { get { return m_FontStyle; } set { Set(ref m_FontStyle, value); } }

        /// <summary>
        /// This stub always uses the canvas scale factor, or 1 without a canvas; Unity does so only
        /// for a dynamic font and otherwise uses the ratio of the font's own size to fontSize.
        /// </summary>
        public float pixelsPerUnit
        {
            get
            {
                Canvas c = canvas;
                return c != null ? c.scaleFactor : 1f;
            }
        }

        void Set<T>(ref T field, T value)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            TextGenerationSettings s = new TextGenerationSettings();
            s.generationExtents = extents;
            s.fontSize = m_FontSize;
            s.resizeTextMinSize = m_MinSize;
            s.resizeTextMaxSize = m_MaxSize;
            s.textAnchor = m_Alignment;
            s.alignByGeometry = m_AlignByGeometry;
            s.scaleFactor = pixelsPerUnit;
            s.color = color;
            s.font = m_Font;
            s.pivot = rectTransform != null ? rectTransform.pivot : new Vector2(0.5f, 0.5f);
            s.richText = m_RichText;
            s.lineSpacing = m_LineSpacing;
            s.fontStyle = m_FontStyle;
            s.resizeTextForBestFit = m_BestFit;
            s.updateBounds = false;
            s.horizontalOverflow = m_HorizontalOverflow;
            s.verticalOverflow = m_VerticalOverflow;
            return s;
        }

        public static Vector2 GetTextAnchorPivot(TextAnchor anchor)
        {
            int a = (int)anchor;
            return new Vector2((a % 3) * 0.5f, 1f - (a / 3) * 0.5f);
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
            if (m_Font == null)
            {
                return;
            }
            m_DisableFontTextureRebuiltCallback = true;
            cachedTextGenerator.PopulateWithErrors(text, GetGenerationSettings(rectTransform.rect.size), gameObject);
            IList<UIVertex> verts = cachedTextGenerator.verts;
            float unitsPerPixel = 1f / pixelsPerUnit;
            int vertCount = verts.Count - 4;
            for (int i = 0; i < vertCount; i++)
            {
                int t = i & 3;
                m_TempVerts[t] = verts[i];
                m_TempVerts[t].position *= unitsPerPixel;
                if (t == 3)
                {
                    toFill.AddUIVertexQuad(m_TempVerts);
                }
            }
            m_DisableFontTextureRebuiltCallback = false;
        }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return 0f; } }
        public virtual float flexibleWidth { get { return -1f; } }
        public virtual float minHeight { get { return 0f; } }
        public virtual float flexibleHeight { get { return -1f; } }
        public virtual int layoutPriority { get { return 0; } }

        /// <summary>
        /// Unity divides this width by pixelsPerUnit; this stub returns the generator's value as it
        /// is, so the two differ whenever the scale factor is not 1.
        /// </summary>
        public virtual float preferredWidth
        {
            get { return cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, GetGenerationSettings(Vector2.zero)); }
        }

        /// <summary>
        /// This height is not divided by pixelsPerUnit either, unlike Unity.
        /// </summary>
        public virtual float preferredHeight
        {
            get { return cachedTextGeneratorForLayout.GetPreferredHeight(m_Text, GetGenerationSettings(new Vector2(GetPixelAdjustedRect().size.x, 0f))); }
        }
    }
}
