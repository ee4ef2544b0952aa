// Stand-in for the Unity engine: TextAsset, ScriptableObject, Resources, and the asset factory shared with AssetBundle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal byte[] m_bytes = new byte[0];

        public TextAsset()
        {
        }

        public TextAsset(string text)
        {
            m_bytes = Encoding.UTF8.GetBytes(text ?? "");
        }

        public byte[] bytes { get { return m_bytes; } }

        public string text
        {
            get
            {
                int skip = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_bytes, skip, m_bytes.Length - skip);
            }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.m_name = "";
            Awake(so);
            return so;
        }

        public static ScriptableObject CreateInstance(string className)
        {
            Type t = AssetFactory.FindType(className);
            return t == null ? null : CreateInstance(t);
        }

        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        internal static void Awake(ScriptableObject so)
        {
            foreach (string message in new string[] { "Awake", "OnEnable" })
            {
                MethodInfo m = EngineLoop.FindMessage(so.GetType(), message, 0);
                if (m != null)
                {
                    EngineLoop.Call(so, m, null);
                }
            }
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_asset;

        public Object asset { get { return m_asset; } }
    }

    public static class Resources
    {
        static string s_folder;
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        // Folder that stands for the project's Resources folders; defaults to dataPath/Resources.
        public static string Folder
        {
            get { return s_folder ?? Path.Combine(Application.dataPath, "Resources"); }
            set { s_folder = value; }
        }

        static string FindFile(string path)
        {
            string full = Path.Combine(Folder, path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir))
            {
                return null;
            }
            string stem = Path.GetFileName(full);
            foreach (string f in Directory.GetFiles(dir))
            {
                if (Path.GetFileNameWithoutExtension(f) == stem && !f.EndsWith(".meta", StringComparison.Ordinal))
                {
                    return f;
                }
            }
            return null;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = path + "|" + systemTypeInstance.FullName;
            Object o;
            if (s_cache.TryGetValue(key, out o) && o != null)
            {
                return o;
            }
            string file = FindFile(path);
            if (file == null)
            {
                return null;
            }
            // As with AssetBundle.LoadAsset, a concrete requested type is built whatever the file
            // holds, so a .txt file loaded as Texture2D gives a placeholder texture where Unity
            // gives null.
            o = AssetFactory.Create(Path.GetFileName(file), File.ReadAllBytes(file), systemTypeInstance);
            if (o != null)
            {
                o.m_name = Path.GetFileNameWithoutExtension(file);
                s_cache[key] = o;
            }
            return o;
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return LoadAsync(path, typeof(Object));
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            return LoadAsync(path, typeof(T));
        }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest r = new ResourceRequest();
            r.FinishNextFrame(() => r.m_asset = Load(path, type));
            return r;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> list = new List<T>();
            string dir = Path.Combine(Folder, path);
            if (Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir))
                {
                    if (!f.EndsWith(".meta", StringComparison.Ordinal))
                    {
                        T o = Load<T>(Path.Combine(path, Path.GetFileNameWithoutExtension(f)));
                        if (o != null)
                        {
                            list.Add(o);
                        }
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Only forgets the cache entries that hold this object, so the next Load builds a new
        /// instance while the old one stays usable. Unity frees the asset's loaded data instead and
        /// reloads it from disk when it is next referenced.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (KeyValuePair<string, Object> p in new List<KeyValuePair<string, Object>>(s_cache))
            {
                if (ReferenceEquals(p.Value, assetToUnload))
                {
                    s_cache.Remove(p.Key);
                }
            }
        }

        /// <summary>
        /// Only runs a garbage collection on the next frame. Unity also unloads assets that nothing
        /// references, while here nothing is unloaded and the Resources cache keeps everything it
        /// has loaded.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.FinishNextFrame(() => GC.Collect());
            return op;
        }

        internal static void ResetAll()
        {
            s_cache.Clear();
        }
    }

    // JSON contract that also reads and writes [SerializeField] private fields, as the engine's serializer does.
    internal sealed class SerializedFields : DefaultContractResolver
    {
        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { ContractResolver = new SerializedFields() };

        protected override List<MemberInfo> GetSerializableMembers(Type objectType)
        {
            List<MemberInfo> members = base.GetSerializableMembers(objectType);
            for (Type t = objectType; t != null && t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(SerializeField), true) && !members.Contains(f))
                    {
                        members.Add(f);
                    }
                }
            }
            return members;
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            JsonProperty p = base.CreateProperty(member, memberSerialization);
            if (member is FieldInfo && member.IsDefined(typeof(SerializeField), true))
            {
                p.Readable = true;
                p.Writable = true;
            }
            return p;
        }
    }

    // Builds assets from the stand-in's plain formats (see AssetBundle).
    internal static class AssetFactory
    {
        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();
        static readonly Dictionary<string, string> s_artTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".png", "Texture2D" }, { ".jpg", "Texture2D" }, { ".jpeg", "Texture2D" }, { ".tga", "Texture2D" }, { ".psd", "Texture2D" },
            { ".mat", "Material" }, { ".ttf", "Font" }, { ".otf", "Font" }, { ".fontsettings", "Font" }, { ".shader", "Shader" },
            { ".wav", "AudioClip" }, { ".mp3", "AudioClip" }, { ".ogg", "AudioClip" }, { ".anim", "AnimationClip" },
            { ".controller", "RuntimeAnimatorController" }, { ".mp4", "VideoClip" }, { ".mesh", "Mesh" }, { ".fbx", "Mesh" }
        };

        internal static Type FindType(string name)
        {
            Type found;
            if (s_types.TryGetValue(name, out found))
            {
                return found;
            }
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                found = asm.GetType(name) ?? asm.GetType("UnityEngine." + name);
                if (found != null)
                {
                    break;
                }
            }
            if (found == null)
            {
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try
                    {
                        types = asm.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        types = e.Types;
                    }
                    found = Array.Find(types, t => t != null && t.Name == name && typeof(Object).IsAssignableFrom(t));
                    if (found != null)
                    {
                        break;
                    }
                }
            }
            s_types[name] = found;
            return found;
        }

        internal static Type Guess(string entryName, byte[] data)
        {
            string ext = Path.GetExtension(entryName);
            string art;
            if (ext.Equals(".prefab", StringComparison.OrdinalIgnoreCase))
            {
                return typeof(GameObject);
            }
            if (s_artTypes.TryGetValue(ext, out art))
            {
                return FindType(art);
            }
            if (ext.Equals(".asset", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    JObject j = JObject.Parse(Encoding.UTF8.GetString(data));
                    Type t = j["m_Script"] != null ? FindType((string)j["m_Script"]) : null;
                    if (t != null)
                    {
                        return t;
                    }
                }
                catch (JsonException)
                {
                }
            }
            return typeof(TextAsset);
        }

        internal static Object Create(string entryName, byte[] data, Type requested)
        {
            Type type = requested;
            if (type == null || type == typeof(Object) || type.IsAbstract)
            {
                Type guess = Guess(entryName, data);
                if (guess == null || (type != null && !type.IsAssignableFrom(guess)))
                {
                    return null;
                }
                type = guess;
            }
            string name = Path.GetFileNameWithoutExtension(entryName);
            Object o;
            if (type == typeof(TextAsset))
            {
                o = new TextAsset { m_bytes = data };
            }
            else if (type == typeof(GameObject))
            {
                o = Prefab(JObject.Parse(Encoding.UTF8.GetString(data)), null);
            }
            else if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
                JsonConvert.PopulateObject(Encoding.UTF8.GetString(data), so, SerializedFields.Settings);
                ScriptableObject.Awake(so);
                o = so;
            }
            else if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = Create(entryName, data, typeof(GameObject)) as GameObject;
                return go == null ? null : go.GetComponent(type);
            }
            else
            {
                o = Placeholder(type);
            }
            if (o != null && string.IsNullOrEmpty(o.m_name))
            {
                o.m_name = name;
            }
            return o;
        }

        static Object Placeholder(Type type)
        {
            try
            {
                if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                {
                    return (Object)Activator.CreateInstance(type, true);
                }
                foreach (ConstructorInfo c in type.GetConstructors())
                {
                    ParameterInfo[] ps = c.GetParameters();
                    object[] args = new object[ps.Length];
                    for (int i = 0; i < ps.Length; i++)
                    {
                        args[i] = ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null;
                    }
                    try
                    {
                        return (Object)c.Invoke(args);
                    }
                    catch (TargetInvocationException)
                    {
                    }
                }
            }
            catch (MissingMethodException)
            {
            }
            Object o = (Object)RuntimeHelpers.GetUninitializedObject(type);
            o.m_id = Object.NextId();
            o.m_name = "";
            return o;
        }

        // {"name":..,"active":..,"tag":..,"layer":..,"components":["Type" or {"type":..,"fields":{..}}],"children":[..],
        //  "transform":{"localPosition":[x,y,z],"localEulerAngles":[..],"localScale":[..],"anchorMin":[x,y],"anchorMax":[..],"pivot":[..],"sizeDelta":[..],"anchoredPosition":[..]}}
        internal static GameObject Prefab(JObject j, Transform parent)
        {
            GameObject go = new GameObject((string)j["name"] ?? "GameObject", true);
            go.m_activeSelf = (bool?)j["active"] ?? true;
            go.tag = (string)j["tag"];
            go.layer = (int?)j["layer"] ?? 0;
            if (parent != null)
            {
                go.m_transform.m_parent = parent;
                parent.m_children.Add(go.m_transform);
            }
            JArray components = j["components"] as JArray;
            if (components != null)
            {
                foreach (JToken c in components)
                {
                    string typeName = c.Type == JTokenType.String ? (string)c : (string)c["type"];
                    Type t = FindType(typeName);
                    if (t == null)
                    {
                        Debug.LogWarning("The referenced script (" + typeName + ") on prefab '" + go.name + "' is missing!");
                        continue;
                    }
                    Component comp = go.AddComponent(t);
                    JToken fields = c.Type == JTokenType.Object ? c["fields"] : null;
                    if (fields != null)
                    {
                        JsonConvert.PopulateObject(fields.ToString(), comp, SerializedFields.Settings);
                    }
                }
            }
            JObject tj = j["transform"] as JObject;
            if (tj != null)
            {
                Transform tr = go.m_transform;
                RectTransform rt = tr as RectTransform;
                foreach (JProperty p in tj.Properties())
                {
                    float[] v = p.Value.ToObject<float[]>();
                    switch (p.Name)
                    {
                        case "localPosition": tr.localPosition = new Vector3(v[0], v[1], v[2]); break;
                        case "localEulerAngles": tr.localEulerAngles = new Vector3(v[0], v[1], v[2]); break;
                        case "localScale": tr.localScale = new Vector3(v[0], v[1], v[2]); break;
                        case "anchorMin": rt.anchorMin = new Vector2(v[0], v[1]); break;
                        case "anchorMax": rt.anchorMax = new Vector2(v[0], v[1]); break;
                        case "pivot": rt.pivot = new Vector2(v[0], v[1]); break;
                        case "sizeDelta": rt.sizeDelta = new Vector2(v[0], v[1]); break;
                        case "anchoredPosition": rt.anchoredPosition = new Vector2(v[0], v[1]); break;
                    }
                }
            }
            JArray children = j["children"] as JArray;
            if (children != null)
            {
                foreach (JToken c in children)
                {
                    Prefab((JObject)c, go.m_transform);
                }
            }
            if (parent != null)
            {
                go.m_isAsset = false;
            }
            return go;
        }
    }
}
