// Stand-in for the Unity engine: SceneManager (scenes are names only, of the build list or a loaded bundle; a single load
// drops the old scene's objects).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// One active scene is tracked as a name and build index. A Single load destroys the root
    /// objects not kept across loads, then raises sceneUnloaded, activeSceneChanged and
    /// sceneLoaded; an Additive load raises only sceneLoaded. Unlike Unity, sceneCount stays 1, an
    /// additive scene is never tracked, GetRootGameObjects returns such roots from every scene, and
    /// path is built from the name.
    /// </summary>
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        internal string m_name;
        internal int m_buildIndex;

        public string name { get { return m_name; } }
        public int buildIndex { get { return m_buildIndex; } }
        public bool isLoaded { get { return m_name != null; } }
        public bool IsValid() { return m_name != null; }
        public string path { get { return m_name == null ? null : "Assets/Scenes/" + m_name + ".unity"; } }

        public GameObject[] GetRootGameObjects()
        {
            return EngineLoop.s_gameObjects.FindAll(g => g.m_transform.m_parent == null && !g.m_dontDestroy).ToArray();
        }

        public static bool operator ==(Scene a, Scene b) { return a.m_name == b.m_name; }
        public static bool operator !=(Scene a, Scene b) { return a.m_name != b.m_name; }
        public override bool Equals(object o) { return o is Scene && (Scene)o == this; }
        public override int GetHashCode() { return m_name == null ? 0 : m_name.GetHashCode(); }
    }

    public static class SceneManager
    {
        // Scene names in build order; a test or the host may fill it (buildIndex and loads by index).
        public static readonly List<string> BuildScenes = new List<string>();
        static Scene s_active = new Scene { m_name = "Main", m_buildIndex = 0 };

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        public static int sceneCount { get { return 1; } }
        public static int sceneCountInBuildSettings { get { return BuildScenes.Count; } }

        public static Scene GetActiveScene()
        {
            return s_active;
        }

        public static void SetActiveSceneName(string name)
        {
            s_active = new Scene { m_name = name, m_buildIndex = BuildScenes.IndexOf(name) };
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        /// <summary>
        /// An index outside BuildScenes throws here, where Unity logs an error instead.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(BuildScenes[sceneBuildIndex], LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = LoadSceneAsync(sceneName, mode);
            if (op != null)
            {
                op.allowSceneActivation = true;
            }
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            return LoadSceneAsync(BuildScenes[sceneBuildIndex], LoadSceneMode.Single);
        }

        // Only a scene of the build or of a loaded bundle loads; otherwise an error and no operation.
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (!BuildScenes.Contains(sceneName) && !Array.Exists(AssetBundle.GetAllLoadedAssetBundles(), b => Array.Exists(b.GetAllScenePaths(),
                p => string.Equals(p, sceneName, StringComparison.OrdinalIgnoreCase) || string.Equals(Path.GetFileNameWithoutExtension(p), sceneName, StringComparison.OrdinalIgnoreCase))))
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            AsyncOperation op = new AsyncOperation();
            op.m_progress = 0.9f;
            EngineLoop.s_pollers.Add(() =>
            {
                if (!op.allowSceneActivation)
                {
                    return false;
                }
                Switch(sceneName, mode);
                op.Finish();
                return true;
            });
            return op;
        }

        static void Switch(string sceneName, LoadSceneMode mode)
        {
            Scene old = s_active;
            Scene scene = new Scene { m_name = sceneName, m_buildIndex = BuildScenes.IndexOf(sceneName) };
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in old.GetRootGameObjects())
                {
                    Object.Destroy(go);
                }
                s_active = scene;
                Time.LevelLoaded();
                sceneUnloaded?.Invoke(old);
                activeSceneChanged?.Invoke(old, scene);
            }
            sceneLoaded?.Invoke(scene, mode);
        }

        internal static void ResetAll()
        {
            s_active = new Scene { m_name = "Main", m_buildIndex = 0 };
        }
    }
}
