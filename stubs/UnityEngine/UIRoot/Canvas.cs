// Stand-in for the Unity engine: Canvas, CanvasGroup and CanvasRenderer (state holders; the canvas update runs the UI rebuilds).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera,
        WorldSpace
    }

    [Flags]
    public enum AdditionalCanvasShaderChannels
    {
        None = 0,
        TexCoord1 = 1,
        TexCoord2 = 2,
        TexCoord3 = 4,
        Normal = 8,
        Tangent = 16
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();

        public static event WillRenderCanvases willRenderCanvases;

        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public float scaleFactor { get; set; } = 1f;
        public AdditionalCanvasShaderChannels additionalShaderChannels { get; set; }

        public static void ForceUpdateCanvases()
        {
            if (willRenderCanvases != null)
            {
                willRenderCanvases();
            }
        }
    }

    public sealed class CanvasGroup : Behaviour, ICanvasRaycastFilter
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }

        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return blocksRaycasts;
        }
    }

    public sealed class CanvasRenderer : Component
    {
        readonly List<UIVertex> m_Vertices = new List<UIVertex>();
        readonly List<int> m_Indices = new List<int>();
        readonly List<Material> m_Materials = new List<Material>();
        Color m_Color = Color.white;

        public bool cull { get; set; }
        public int absoluteDepth { get; internal set; }
        public Texture texture { get; private set; }

        public void SetColor(Color color) { m_Color = color; }
        public Color GetColor() { return m_Color; }
        public void SetAlpha(float alpha) { m_Color.a = alpha; }
        public float GetAlpha() { return m_Color.a; }
        public void SetTexture(Texture texture) { this.texture = texture; }

        public void SetMaterial(Material material, int index)
        {
            while (m_Materials.Count <= index)
            {
                m_Materials.Add(null);
            }
            m_Materials[index] = material;
        }

        public Material GetMaterial(int index)
        {
            return index < m_Materials.Count ? m_Materials[index] : null;
        }

        // The mesh built by the last graphic rebuild: vertices and triangle indices.
        public void SetMesh(List<UIVertex> vertices, List<int> indices)
        {
            m_Vertices.Clear();
            m_Vertices.AddRange(vertices);
            m_Indices.Clear();
            m_Indices.AddRange(indices);
        }

        public void GetMesh(List<UIVertex> vertices, List<int> indices)
        {
            vertices.Clear();
            vertices.AddRange(m_Vertices);
            if (indices != null)
            {
                indices.Clear();
                indices.AddRange(m_Indices);
            }
        }

        public void Clear()
        {
            m_Vertices.Clear();
            m_Indices.Clear();
            texture = null;
        }
    }
}
