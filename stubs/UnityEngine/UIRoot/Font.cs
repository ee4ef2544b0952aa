// Stand-in for the Unity engine: Font, text settings enums, TextGenerator (a simple fixed-metric layout) and its settings.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic
    }

    public enum TextAnchor
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        LowerLeft,
        LowerCenter,
        LowerRight
    }

    public enum HorizontalWrapMode
    {
        Wrap,
        Overflow
    }

    public enum VerticalWrapMode
    {
        Truncate,
        Overflow
    }

    public sealed class Font : Object
    {
        public Font() { }

        public Font(string name)
        {
            this.name = name;
        }

        Material m_Material;

        // A dynamic font always has its atlas material; the atlas here is a blank texture.
        public Material material
        {
            get
            {
                if (m_Material == null)
                {
                    m_Material = new Material(Shader.Find("UI/Default Font"));
                    m_Material.mainTexture = new Texture2D(256, 256);
                }
                return m_Material;
            }
            set { m_Material = value; }
        }

        public int fontSize { get; set; } = 16;
    }

    public struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public float lineSpacing;
        public bool richText;
        public float scaleFactor;
        public FontStyle fontStyle;
        public TextAnchor textAnchor;
        public bool alignByGeometry;
        public bool resizeTextForBestFit;
        public int resizeTextMinSize;
        public int resizeTextMaxSize;
        public bool updateBounds;
        public VerticalWrapMode verticalOverflow;
        public HorizontalWrapMode horizontalOverflow;
        public Vector2 generationExtents;
        public Vector2 pivot;
        public bool generateOutOfBounds;
    }

    // Lays text out with fixed metrics: a glyph is half the font size wide (a full size for wide scripts),
    // a line is the font size times the line spacing high. Four vertices per character and four more at the end.
    public sealed class TextGenerator
    {
        readonly List<UIVertex> m_Verts = new List<UIVertex>();
        int m_Lines;
        int m_FontSizeUsed;
        Rect m_Extents;

        public TextGenerator() { }
        public TextGenerator(int initialCapacity) { }

        public IList<UIVertex> verts { get { return m_Verts; } }
        public int vertexCount { get { return m_Verts.Count; } }
        public int characterCount { get { return m_Verts.Count / 4; } }
        public int lineCount { get { return m_Lines; } }

        public void Invalidate()
        {
            m_Verts.Clear();
            m_Lines = 0;
        }

        public bool PopulateWithErrors(string str, TextGenerationSettings settings, GameObject context)
        {
            // The context object is ignored and no problem is ever reported, because this stub
            // only forwards to Populate; Unity's PopulateWithErrors logs any generation errors
            // with the given object as their context.
            return Populate(str, settings);
        }

        public bool Populate(string str, TextGenerationSettings settings)
        {
            str = str ?? "";
            float scale = settings.scaleFactor > 0f ? settings.scaleFactor : 1f;
            float spacing = settings.lineSpacing > 0f ? settings.lineSpacing : 1f;
            int size = settings.fontSize > 0 ? settings.fontSize : (settings.font != null ? settings.font.fontSize : 14);
            float width = settings.generationExtents.x * scale;
            float height = settings.generationExtents.y * scale;
            bool wrap = settings.horizontalOverflow == HorizontalWrapMode.Wrap;
            float[] xs = new float[str.Length];
            int[] lines = new int[str.Length];
            float[] lineWidths;
            float[] unit = Advances(str, settings.richText);
            if (settings.resizeTextForBestFit)
            {
                size = settings.resizeTextMaxSize;
                while (size > settings.resizeTextMinSize
                    && (Layout(str, unit, size * scale, wrap, width, xs, lines, out lineWidths) * size * scale * spacing > height
                        || (!wrap && Max(lineWidths) > width)))
                {
                    size--;
                }
            }
            float glyph = size * scale;
            float lineHeight = glyph * spacing;
            m_Lines = Layout(str, unit, glyph, wrap, width, xs, lines, out lineWidths);
            m_FontSizeUsed = size;

            int anchor = (int)settings.textAnchor;
            float hAlign = (anchor % 3) * 0.5f;
            float vAlign = (anchor / 3) * 0.5f;
            float left = -settings.pivot.x * width;
            float top = (1f - settings.pivot.y) * height - (height - m_Lines * lineHeight) * vAlign;
            Color32 color = settings.color;

            m_Verts.Clear();
            float minX = float.MaxValue, maxX = float.MinValue;
            for (int i = 0; i <= str.Length; i++)
            {
                int line = i < str.Length ? lines[i] : m_Lines - 1;
                float x = i < str.Length ? xs[i] : (str.Length > 0 ? lineWidths[line] : 0f);
                float w = i < str.Length && !char.IsWhiteSpace(str[i]) ? unit[i] * glyph : 0f;
                float x0 = left + (width - lineWidths[line]) * hAlign + x;
                float y0 = top - line * lineHeight;
                AddQuad(x0, y0, x0 + w, y0 - glyph, color);
                if (w > 0f)
                {
                    minX = Mathf.Min(minX, x0);
                    maxX = Mathf.Max(maxX, x0 + w);
                }
            }
            m_Extents = minX <= maxX ? new Rect(minX / scale, (top - m_Lines * lineHeight) / scale, (maxX - minX) / scale, m_Lines * lineHeight / scale) : new Rect();
            return true;
        }

        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            settings.horizontalOverflow = HorizontalWrapMode.Overflow;
            settings.resizeTextForBestFit = false;
            Populate(str, settings);
            return m_Extents.width;
        }

        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            settings.resizeTextForBestFit = false;
            Populate(str, settings);
            float spacing = settings.lineSpacing > 0f ? settings.lineSpacing : 1f;
            return m_Lines * m_FontSizeUsed * spacing;
        }

        // Advance of each character in font-size units; rich text tags take no room.
        static float[] Advances(string str, bool richText)
        {
            float[] unit = new float[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                unit[i] = str[i] == '\n' ? 0f : str[i] >= 0x2E80 ? 1f : 0.5f;
            }
            if (richText)
            {
                foreach (System.Text.RegularExpressions.Match m in s_Tag.Matches(str))
                {
                    System.Array.Clear(unit, m.Index, m.Length);
                }
            }
            return unit;
        }

        static readonly System.Text.RegularExpressions.Regex s_Tag = new System.Text.RegularExpressions.Regex("</?(b|i|size|color|material|quad)(=[^>]*)?>");

        static float Max(float[] values)
        {
            float m = 0f;
            foreach (float v in values)
            {
                m = Mathf.Max(m, v);
            }
            return m;
        }

        // Places every character on a line at an x offset; returns the line count.
        static int Layout(string str, float[] unit, float glyph, bool wrap, float width, float[] xs, int[] lines, out float[] lineWidths)
        {
            List<float> widths = new List<float>();
            int line = 0, lineStart = 0, lastSpace = -1;
            float x = 0f;
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (c == '\n')
                {
                    xs[i] = x;
                    lines[i] = line;
                    widths.Add(x);
                    line++;
                    x = 0f;
                    lineStart = i + 1;
                    lastSpace = -1;
                    continue;
                }
                float adv = unit[i] * glyph;
                if (wrap && c != ' ' && adv > 0f && x + adv > width && i > lineStart)
                {
                    int next = lastSpace > lineStart ? lastSpace + 1 : i;
                    widths.Add(next > lineStart ? xs[next - 1] + (str[next - 1] == ' ' ? 0f : unit[next - 1] * glyph) : 0f);
                    line++;
                    x = 0f;
                    lineStart = next;
                    lastSpace = -1;
                    i = next - 1;
                    continue;
                }
                if (c == ' ')
                {
                    lastSpace = i;
                }
                xs[i] = x;
                lines[i] = line;
                x += adv;
            }
            widths.Add(x);
            lineWidths = widths.ToArray();
            return line + 1;
        }

        void AddQuad(float x0, float y0, float x1, float y1, Color32 color)
        {
            UIVertex v = UIVertex.simpleVert;
            v.color = color;
            v.position = new Vector3(x0, y0, 0f);
            v.uv0 = new Vector2(0f, 1f);
            m_Verts.Add(v);
            v.position = new Vector3(x1, y0, 0f);
            v.uv0 = new Vector2(1f, 1f);
            m_Verts.Add(v);
            v.position = new Vector3(x1, y1, 0f);
            v.uv0 = new Vector2(1f, 0f);
            m_Verts.Add(v);
            v.position = new Vector3(x0, y1, 0f);
            v.uv0 = new Vector2(0f, 0f);
            m_Verts.Add(v);
        }
    }
}
