// Stand-in for the Unity engine: Texture, Texture2D, RenderTexture and Sprite (state holders).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        internal int m_width;
        internal int m_height;

        public virtual int width { get { return m_width; } set { m_width = value; } }
        public virtual int height { get { return m_height; } set { m_height = value; } }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
    }

    public class Texture2D : Texture
    {
        Color[] m_pixels;
        TextureFormat m_format;

        public Texture2D(int width, int height)
            : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        /// <summary>
        /// mipChain is ignored and no mip levels are kept, unlike Unity, which allocates them when
        /// it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            m_width = width;
            m_height = height;
            m_format = textureFormat;
            m_pixels = new Color[Math.Max(0, width * height)];
        }

        public TextureFormat format { get { return m_format; } }

        /// <summary>
        /// Out-of-range coordinates are always clamped to the edge whatever wrapMode says, while
        /// Unity clamps or repeats by the wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y)
        {
            x = Mathf.Clamp(x, 0, m_width - 1);
            y = Mathf.Clamp(y, 0, m_height - 1);
            return m_pixels.Length > 0 ? m_pixels[y * m_width + x] : Color.clear;
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x >= 0 && y >= 0 && x < m_width && y < m_height)
            {
                m_pixels[y * m_width + x] = color;
            }
        }

        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            Color[] r = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
            {
                for (int i = 0; i < blockWidth; i++)
                {
                    r[j * blockWidth + i] = GetPixel(x + i, y + j);
                }
            }
            return r;
        }

        public void SetPixels(Color[] colors)
        {
            SetPixels(0, 0, m_width, m_height, colors);
        }

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
            {
                for (int i = 0; i < blockWidth; i++)
                {
                    SetPixel(x + i, y + j, colors[j * blockWidth + i]);
                }
            }
        }

        /// <summary>
        /// Does nothing here, while Unity uploads pixel changes to the GPU. In this stub SetPixel
        /// already writes into the array GetPixel reads.
        /// </summary>
        public void Apply()
        {
        }

        public bool Resize(int width, int height)
        {
            m_width = width;
            m_height = height;
            m_pixels = new Color[width * height];
            return true;
        }

        // Takes a PNG or JPEG's size from its header; the pixels stay blank (nothing is decoded). A PNG loads as ARGB32, as in the engine.
        public bool LoadImage(byte[] data)
        {
            int w = 0, h = 0;
            if (data == null || data.Length < 24)
            {
                return false;
            }
            if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                w = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                h = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            }
            else if (data[0] == 0xFF && data[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < data.Length && data[i] == 0xFF)
                {
                    byte marker = data[i + 1];
                    int len = (data[i + 2] << 8) | data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        h = (data[i + 5] << 8) | data[i + 6];
                        w = (data[i + 7] << 8) | data[i + 8];
                        break;
                    }
                    i += 2 + len;
                }
            }
            if (w <= 0 || h <= 0)
            {
                return false;
            }
            m_format = data[0] == 0x89 ? TextureFormat.ARGB32 : TextureFormat.RGBA32;
            return Resize(w, h);
        }
    }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> s_pool = new List<RenderTexture>();

        public RenderTexture(int width, int height, int depth)
            : this(width, height, depth, RenderTextureFormat.Default)
        {
        }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            m_width = width;
            m_height = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public bool useMipMap { get; set; }
        public bool autoGenerateMips { get; set; } = true;

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            return GetTemporary(width, height, depthBuffer, format, RenderTextureReadWrite.Default);
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            lock (s_pool)
            {
                RenderTexture rt = s_pool.Find(t => t.m_width == width && t.m_height == height && t.depth == depthBuffer && t.format == format);
                if (rt != null)
                {
                    s_pool.Remove(rt);
                    return rt;
                }
            }
            return new RenderTexture(width, height, depthBuffer, format);
        }

        /// <summary>
        /// Released textures stay pooled indefinitely and come back from GetTemporary on an exact
        /// width, height, depth and format match, with readWrite ignored. Unity frees temporaries
        /// left unused for a few frames.
        /// </summary>
        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp != null)
            {
                lock (s_pool)
                {
                    if (!s_pool.Contains(temp))
                    {
                        s_pool.Add(temp);
                    }
                }
            }
        }
    }

    public class Sprite : Object
    {
        Texture2D m_texture;
        Rect m_rect;

        /// <summary>
        /// Only texture and rect are kept; pivot, pixelsPerUnit, extrude, meshType and border are
        /// ignored.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            return new Sprite { m_texture = texture, m_rect = rect, name = texture != null ? texture.name : "" };
        }

        public Texture2D texture { get { return m_texture; } }
        public Rect rect { get { return m_rect; } }
    }

    public enum SpriteMeshType
    {
        FullRect,
        Tight
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        RGBA32 = 4,
        ARGB32 = 5
    }

    public enum FilterMode
    {
        Point,
        Bilinear,
        Trilinear
    }

    public enum TextureWrapMode
    {
        Repeat,
        Clamp
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0,
        Default = 7
    }

    public enum RenderTextureReadWrite
    {
        Default,
        Linear,
        sRGB
    }
}
