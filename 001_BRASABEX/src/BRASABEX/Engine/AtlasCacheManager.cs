/*
 * Keeps strong references to every asset of the grouped bundles (main UI, emotions, rules, gifs,
 * atlases, card textures) by lower-case asset path, so later loads of them need no bundle.
 */
using System.Collections.Generic;

namespace BRASABEX.Engine
{
    public class AtlasCacheManager
    {
        private static AtlasCacheManager m_Instance = new AtlasCacheManager();
        private Dictionary<string, UnityEngine.Object> m_Resources = new Dictionary<string, UnityEngine.Object>();

        private AtlasCacheManager() { }
        public static AtlasCacheManager Instance { get { return m_Instance; } }

        // A repeated path replaces the earlier asset.
        public void AddResource(string path, UnityEngine.Object res)
        {
            if (!string.IsNullOrEmpty(path) && res != null)
            {
                m_Resources[path] = res;
            }
        }

        // Null when the path is unknown or its asset was destroyed.
        public UnityEngine.Object Fetch(string path)
        {
            UnityEngine.Object res;
            if (m_Resources.TryGetValue(path, out res) && res != null)
            {
                return res;
            }
            return null;
        }
    }
}
