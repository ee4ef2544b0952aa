// Stand-in for the Unity engine: UIVertex (one vertex of a UI mesh) and UISystemProfilerApi (no-op markers).
namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector2 uv0;
        public Vector2 uv1;
        public Vector2 uv2;
        public Vector2 uv3;

        public static UIVertex simpleVert = new UIVertex
        {
            normal = new Vector3(0f, 0f, -1f),
            tangent = new Vector4(1f, 0f, 0f, -1f),
            color = new Color32(255, 255, 255, 255)
        };
    }

    public static class UISystemProfilerApi
    {
        public static void AddMarker(string markerName, Object obj) { }
    }
}
