// Stand-in for the Unity engine: AssetBundle in the stand-in's own format, a zip archive whose entry names are the
// asset names (TextAsset = entry bytes, ScriptableObject = JSON of its fields, prefab = JSON tree, art = placeholder;
// an image is a sprite texture, a Texture2D with a Sprite sub-asset).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_loaded = new List<AssetBundle>();
        readonly Dictionary<string, byte[]> m_entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> m_assets = new Dictionary<string, Object>();
        string m_path;

        AssetBundle()
        {
        }

        /// <summary>
        /// Always false here, even when GetAllScenePaths finds .unity entries, whereas Unity
        /// reports true for a bundle built from scenes.
        /// </summary>
        public bool isStreamedSceneAssetBundle { get { return false; } }

        static AssetBundle Open(byte[] data, string path)
        {
            if (path != null && s_loaded.Exists(b => b.m_path == path))
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            AssetBundle b = new AssetBundle();
            b.m_path = path;
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/", StringComparison.Ordinal))
                        {
                            continue;
                        }
                        using (Stream s = e.Open())
                        {
                            MemoryStream ms = new MemoryStream();
                            s.CopyTo(ms);
                            b.m_entries[e.FullName] = ms.ToArray();
                        }
                    }
                }
            }
            catch (InvalidDataException)
            {
                Debug.LogError("Failed to decompress data for the AssetBundle '" + (path ?? "Memory") + "'.");
                return null;
            }
            b.m_name = path != null ? Path.GetFileName(path) : "";
            s_loaded.Add(b);
            return b;
        }

        public static AssetBundle LoadFromFile(string path)
        {
            return LoadFromFile(path, 0, 0);
        }

        public static AssetBundle LoadFromFile(string path, uint crc)
        {
            return LoadFromFile(path, crc, 0);
        }

        /// <summary>
        /// crc is never checked here, whereas Unity compares a nonzero crc with the bundle's
        /// checksum and fails the load on a mismatch.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            byte[] data = File.ReadAllBytes(path);
            if (offset > 0)
            {
                data = new ArraySegment<byte>(data, (int)offset, data.Length - (int)offset).ToArray();
            }
            return Open(data, Path.GetFullPath(path));
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return LoadFromFileAsync(path, 0, 0);
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc)
        {
            return LoadFromFileAsync(path, crc, 0);
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc, ulong offset)
        {
            return new AssetBundleCreateRequest(() => LoadFromFile(path, crc, offset));
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            return LoadFromMemory(binary, 0);
        }

        /// <summary>
        /// As with LoadFromFile, crc is ignored here, unlike Unity, which validates a nonzero
        /// value.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc)
        {
            return binary == null ? null : Open(binary, null);
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
        {
            return LoadFromMemoryAsync(binary, 0);
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc)
        {
            return new AssetBundleCreateRequest(() => LoadFromMemory(binary, crc));
        }

        public static AssetBundle[] GetAllLoadedAssetBundles()
        {
            return s_loaded.ToArray();
        }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (AssetBundle b in s_loaded.ToArray())
            {
                b.Unload(unloadAllObjects);
            }
        }

        string Resolve(string name)
        {
            if (m_entries.ContainsKey(name))
            {
                return name;
            }
            foreach (string key in m_entries.Keys)
            {
                string file = Path.GetFileName(key);
                if (string.Equals(file, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileNameWithoutExtension(key), name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(key.Substring(0, key.Length - Path.GetExtension(key).Length), name, StringComparison.OrdinalIgnoreCase))
                {
                    return key;
                }
            }
            return null;
        }

        public bool Contains(string name)
        {
            return !m_destroyed && Resolve(name) != null;
        }

        public string[] GetAllAssetNames()
        {
            return new List<string>(m_entries.Keys).ToArray();
        }

        // A scene is an entry ending in ".unity" (its content is not read).
        public string[] GetAllScenePaths()
        {
            return new List<string>(m_entries.Keys).FindAll(k => k.EndsWith(".unity", StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name, typeof(T)) as T;
        }

        public Object LoadAsset(string name, Type type)
        {
            if (m_destroyed)
            {
                return null;
            }
            string key = Resolve(name);
            if (key == null)
            {
                return null;
            }
            string cacheKey = key + "|" + type.FullName;
            Object o;
            if (m_assets.TryGetValue(cacheKey, out o) && o != null)
            {
                return o;
            }
            try
            {
                // When type is a concrete class other than Object, Create builds that type without
                // checking the entry's extension, so a text entry asked for as Texture2D yields a
                // placeholder texture. Unity returns null when the asset is not of the requested
                // type.
                o = AssetFactory.Create(key, m_entries[key], type);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                o = null;
            }
            if (o != null)
            {
                m_assets[cacheKey] = o;
            }
            return o;
        }

        public AssetBundleRequest LoadAssetAsync(string name)
        {
            return LoadAssetAsync(name, typeof(Object));
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name)
        {
            return LoadAssetAsync(name, typeof(T));
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest r = new AssetBundleRequest();
            r.FinishNextFrame(() =>
            {
                r.m_asset = LoadAsset(name, type);
                r.m_all = r.m_asset != null ? new Object[] { r.m_asset } : new Object[0];
            });
            return r;
        }

        public Object[] LoadAllAssets()
        {
            return LoadAllAssets(typeof(Object));
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            return Array.ConvertAll(LoadAllAssets(typeof(T)), o => (T)o);
        }

        public Object[] LoadAllAssets(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (string key in GetAllAssetNames())
            {
                Object o = LoadAsset(key, type);
                if (o != null && type.IsInstanceOfType(o))
                {
                    list.Add(o);
                }
                // An image is a sprite texture: its Sprite sub-asset comes after it.
                if (o is Texture2D && type.IsAssignableFrom(typeof(Sprite)))
                {
                    list.Add(LoadAsset(key, typeof(Sprite)));
                }
            }
            return list.ToArray();
        }

        public AssetBundleRequest LoadAllAssetsAsync()
        {
            return LoadAllAssetsAsync(typeof(Object));
        }

        public AssetBundleRequest LoadAllAssetsAsync<T>()
        {
            return LoadAllAssetsAsync(typeof(T));
        }

        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            AssetBundleRequest r = new AssetBundleRequest();
            r.FinishNextFrame(() =>
            {
                r.m_all = LoadAllAssets(type);
                r.m_asset = r.m_all.Length > 0 ? r.m_all[0] : null;
            });
            return r;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in m_assets.Values)
                {
                    EngineLoop.DestroyNow(o);
                }
            }
            m_assets.Clear();
            s_loaded.Remove(this);
            m_destroyed = true;
        }

        internal static void ResetAll()
        {
            s_loaded.Clear();
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        Func<AssetBundle> m_load;
        AssetBundle m_bundle;

        internal AssetBundleCreateRequest(Func<AssetBundle> load)
        {
            m_load = load;
            FinishNextFrame(Load);
        }

        void Load()
        {
            if (m_load != null)
            {
                Func<AssetBundle> load = m_load;
                m_load = null;
                m_bundle = load();
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                Load();
                return m_bundle;
            }
        }
    }

    public class AssetBundleRequest : ResourceRequest
    {
        internal Object[] m_all;

        public Object[] allAssets { get { return m_all; } }
    }
}
