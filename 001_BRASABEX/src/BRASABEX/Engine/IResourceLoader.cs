/*
 * A source of assets and scenes for CResourceMgr: loads an asset into the handle's Resource, a
 * scene up to progress 0.6, or an asset at once, and names the file a sync-load asset lives in.
 */
using System.Collections;

namespace BRASABEX.Engine
{
    public interface IResourceLoader
    {
        IEnumerator LoadResource<T>(string path, WaitForResourceLoad ret) where T : UnityEngine.Object;
        IEnumerator LoadScene(string sceneName, WaitForSceneLoad ret);
        UnityEngine.Object SyncLoadResource(string path);
        string GetSyncLoadPath(string path);
    }
}
