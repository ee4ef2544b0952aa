// Stand-in for the Unity engine: Material, Shader and the render settings (state holders).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        static readonly Dictionary<string, object> s_globals = new Dictionary<string, object>();

        /// <summary>
        /// Always returns a new Shader carrying the given name, even for a name no shader has,
        /// where Unity returns null.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }

        public static int PropertyToID(string name)
        {
            lock (s_ids)
            {
                int id;
                if (!s_ids.TryGetValue(name, out id))
                {
                    id = s_ids.Count + 1;
                    s_ids[name] = id;
                }
                return id;
            }
        }

        internal static string NameOf(int id)
        {
            lock (s_ids)
            {
                foreach (KeyValuePair<string, int> p in s_ids)
                {
                    if (p.Value == id)
                    {
                        return p.Key;
                    }
                }
            }
            return "#" + id;
        }

        internal static T GetGlobal<T>(string name)
        {
            object v;
            return s_globals.TryGetValue(name, out v) && v is T ? (T)v : default(T);
        }

        public static void SetGlobalFloat(string name, float value) { s_globals[name] = value; }
        /// <summary>
        /// The value is stored boxed as an int, so GetGlobalFloat on the same name gives 0 here,
        /// whereas Unity casts the int to a float and stores it as a float property.
        /// </summary>
        public static void SetGlobalInt(string name, int value) { s_globals[name] = value; }
        public static void SetGlobalColor(string name, Color value) { s_globals[name] = value; }
        public static void SetGlobalVectorArray(string name, Vector4[] values) { s_globals[name] = values; }
        public static float GetGlobalFloat(string name) { return GetGlobal<float>(name); }
        public static int GetGlobalInt(string name) { return GetGlobal<int>(name); }
        public static Color GetGlobalColor(string name) { return GetGlobal<Color>(name); }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
        readonly HashSet<string> m_keywords = new HashSet<string>();
        Shader m_shader;
        int m_renderQueue = -1;

        public Material(Shader shader)
        {
            m_shader = shader;
            name = shader != null ? shader.name : "";
        }

        public Material(Material source)
        {
            if (source != null)
            {
                m_shader = source.m_shader;
                m_renderQueue = source.m_renderQueue;
                name = source.name;
                foreach (KeyValuePair<string, object> p in source.m_values)
                {
                    m_values[p.Key] = p.Value;
                }
                m_keywords.UnionWith(source.m_keywords);
            }
        }

        public Shader shader
        {
            get { return m_shader; }
            set { m_shader = value; }
        }

        public int renderQueue
        {
            get { return m_renderQueue; }
            set { m_renderQueue = value; }
        }

        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }

        T Get<T>(string key, T fallback)
        {
            object v;
            return m_values.TryGetValue(key, out v) && v is T ? (T)v : fallback;
        }

        /// <summary>
        /// True only for names already set on this material, unlike Unity, which answers by whether
        /// the shader declares the property. Texture offset and scale are stored under their own
        /// keys, so setting them does not make the texture name itself count.
        /// </summary>
        public bool HasProperty(string name) { return m_values.ContainsKey(name); }

        public void SetFloat(string name, float value) { m_values[name] = value; }
        public void SetFloat(int id, float value) { SetFloat(Shader.NameOf(id), value); }
        public float GetFloat(string name) { return Get(name, 0f); }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public void SetColor(string name, Color value) { m_values[name] = value; }
        public Color GetColor(string name) { return Get(name, Color.white); }
        public void SetVector(string name, Vector4 value) { m_values[name] = value; }
        public Vector4 GetVector(string name) { return Get(name, Vector4.zero); }
        public void SetTexture(string name, Texture value) { m_values[name] = value; }
        public void SetTexture(int id, Texture value) { SetTexture(Shader.NameOf(id), value); }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }
        public void SetTextureOffset(string name, Vector2 value) { m_values[name + "_ST.offset"] = value; }
        public Vector2 GetTextureOffset(string name) { return Get(name + "_ST.offset", Vector2.zero); }
        public void SetTextureScale(string name, Vector2 value) { m_values[name + "_ST.scale"] = value; }
        public Vector2 GetTextureScale(string name) { return Get(name + "_ST.scale", Vector2.one); }

        public void EnableKeyword(string keyword) { m_keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_keywords.Contains(keyword); }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; }
    }
}
