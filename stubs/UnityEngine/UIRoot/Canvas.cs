// Stand-in for the Unity engine: Canvas (a root screen-space canvas is laid over the screen each frame), CanvasGroup and
// CanvasRenderer (state holders; the canvas update runs the UI rebuilds).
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

        RenderMode m_RenderMode;
        Camera m_WorldCamera;

        // A nested canvas draws in its root canvas's mode and camera.
        public RenderMode renderMode { get { return Root.m_RenderMode; } set { m_RenderMode = value; } }
        public Camera worldCamera { get { return Root.m_WorldCamera; } set { m_WorldCamera = value; } }
        public float planeDistance { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public float scaleFactor { get; set; } = 1f;
        public AdditionalCanvasShaderChannels additionalShaderChannels { get; set; }

        Canvas Root
        {
            get
            {
                Canvas root = this;
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null && c.isActiveAndEnabled)
                    {
                        root = c;
                    }
                }
                return root;
            }
        }

        public static void ForceUpdateCanvases()
        {
            foreach (Object o in FindObjectsOfType(typeof(Canvas)))
            {
                ((Canvas)o).LayOverScreen();
            }
            if (willRenderCanvases != null)
            {
                willRenderCanvases();
            }
        }

        // A root canvas in screen space covers the screen (or its camera's view, planeDistance in front of the camera),
        // scaleFactor pixels to a canvas unit.
        void LayOverScreen()
        {
            if (!enabled || Root != this || m_RenderMode == RenderMode.WorldSpace)
            {
                return;
            }
            RectTransform rt = (RectTransform)transform;
            Camera cam = m_RenderMode == RenderMode.ScreenSpaceCamera ? m_WorldCamera : null;
            Rect px = cam != null ? cam.pixelRect : new Rect(0f, 0f, Screen.width, Screen.height);
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.zero;
            rt.pivot = new Vector2(0.5f, 0.5f);
            rt.sizeDelta = new Vector2(px.width / scaleFactor, px.height / scaleFactor);
            if (cam == null)
            {
                rt.rotation = Quaternion.identity;
                rt.position = new Vector3(px.width / 2f, px.height / 2f, 0f);
                rt.localScale = new Vector3(scaleFactor, scaleFactor, scaleFactor);
                return;
            }
            float half = cam.orthographic ? cam.orthographicSize : planeDistance * (float)Math.Tan(cam.fieldOfView * Mathf.Deg2Rad / 2f);
            float scale = 2f * half / rt.sizeDelta.y;
            rt.rotation = cam.transform.rotation;
            rt.position = cam.transform.position + cam.transform.forward * planeDistance;
            rt.localScale = new Vector3(scale, scale, scale);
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
            // This stub's SetMesh takes a list of vertices and a list of triangle indices and
            // copies both, whereas Unity's CanvasRenderer.SetMesh takes a Mesh.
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
