/*
 * Loads without bundles. Scenes load straight from the build by name, LoadResource only unifies
 * the path and waits a frame without setting ret.Resource, and the synchronous members return null
 * or an empty string.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace BRASABEX.Engine
{
    // 加载本地文件
    public class CLocalFileResourceLoader : IResourceLoader
    {
        private static CLocalFileResourceLoader m_Inst = new CLocalFileResourceLoader();
        private CLocalFileResourceLoader() { }
        public static CLocalFileResourceLoader Inst { get { return m_Inst; } }

        IEnumerator IResourceLoader.LoadResource<T>(string path, WaitForResourceLoad ret) 
        {
            path = CResourceMgr.UnifyPath(path);
            yield return null;
        }

        public IEnumerator LoadScene(string sceneName, WaitForSceneLoad ret)
        {
            AsyncOperation op = SceneManager.LoadSceneAsync(sceneName);
            // A null operation ends the coroutine with Progress unchanged.
            if (op == null)
                yield break;
            while (!op.isDone)
            {
                // Maps scene progress onto 0 to 0.6, the same end value the bundle loader reports.
                ret.Progress = op.progress * 0.6f;
                yield return null;
            }
            yield return op;
            

            ret.Progress = 0.6f;
        } 

        public Object SyncLoadResource(string path) 
        {
            return null; 
        }

        public string GetSyncLoadPath(string path)
        {
            return string.Empty;
        }
    }
}
