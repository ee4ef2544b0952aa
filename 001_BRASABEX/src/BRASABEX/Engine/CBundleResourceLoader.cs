/*
 * Loads assets, scenes and synchronous resources from asset bundles through one shared instance.
 * For an asset, the unified path is mapped to a bundle name. Each of five UI and card-texture
 * folders shares one fixed bundle, atlas paths map to one bundle per atlas folder, and any other
 * path is its own bundle. The extension is appended, CBundleMgr loads the bundle, and the asset is
 * read from it by its full path into ret.Resource. For the shared folders every asset in the
 * bundle is also registered with AtlasCacheManager, and both the failure exit and the normal end
 * hand the wait back through CBundleMgr.Inst.Release.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace BRASABEX.Engine
{
    // 从资源包加载
    public class CBundleResourceLoader : IResourceLoader
    {
        private const string BUNDLE_FILE_EXT = ".assetbundle";

        private static CBundleResourceLoader m_Inst = new CBundleResourceLoader();

        /// <summary>
        /// LoadResource uses LoadAssetAsync and LoadAllAssetsAsync while this is true, and their
        /// blocking counterparts otherwise; no code here changes it from true.
        /// </summary>
        private static bool s_AsyncLoadResource = true;
        
        private CBundleResourceLoader() { }
        public static CBundleResourceLoader Inst { get { return m_Inst; } }

        IEnumerator IResourceLoader.LoadResource<T>(string path, WaitForResourceLoad ret)
        {
            path = CResourceMgr.UnifyPath(path);

            // Each flag looks for its folder text anywhere in the path, not only at the start.
            bool bIsMainUIResource = false;
            if (path.Contains("ui/mainui"))
            {
                bIsMainUIResource = true;
            }
			bool bIsEmotionResource = false;
			if (path.Contains("ui/emotion"))
			{  
				bIsEmotionResource = true;
			}
            bool bIsGifsResource = false;
            if (path.Contains("ui/gifs"))
            {
                bIsGifsResource = true;
            }

            bool bIsCardsResources = false;
            if(path.Contains("npc/unocard/model/textures"))
            {
                bIsCardsResources = true;
            }

			bool bIsRuleResource = false;
			if (path.Contains("ui/rule"))
			{
				bIsRuleResource = true;
			}

			bool bIsAtlasResource = false;
            if (path.Contains("ui/uiatlas"))
            {
                bIsAtlasResource = true;
            }

			string bBundlePath = path;

            // The chain takes the first matching folder in this order, so a path containing
            // several folder names maps to the earliest one, and an unmatched path keeps itself as
            // the bundle name.
            if (bIsMainUIResource)
            {
                //全部打包到 一个 包里
                bBundlePath = "assets/res/ui/mainui/mainui";
            }
            else if (bIsEmotionResource)
            {
                bBundlePath = "assets/res/ui/emotion/emotion";
            }
			else if (bIsRuleResource) 
			{
				bBundlePath = "assets/res/ui/rule/rule";
			}
            else if (bIsGifsResource)
            {
                bBundlePath = "assets/res/ui/gifs/gifs";
            }
            else if (bIsCardsResources)
            {
                bBundlePath = "assets/res/character/npc/unocard/model/textures/textures";
            }
            else if (bIsAtlasResource)
            {
                string dirName = "assets/res/ui/uiatlas/";
                // This reads the text after the fixed prefix length, so it relies on the path
                // starting with that prefix. For example, assets/res/ui/uiatlas/common/icon.prefab
                // gives common/icon.prefab, which is cut to common, while
                // assets/res/ui/uiatlas/common stays common; both load
                // assets/res/ui/uiatlas/common.assetbundle.
                string dLower = path.Substring(dirName.Length);//对应 路径 还有 UIAtlases/*.prefab; 和 UIAtlases; 两种情况

                if (dLower.Contains("/"))
                {
                    string[] strings = dLower.Split('/');
                    dLower = strings[0];
                }

                bBundlePath = "assets/res/ui/uiatlas/" + dLower;

                 
            }

            string assetBundlePath = bBundlePath + BUNDLE_FILE_EXT;
            var wait = CBundleMgr.Inst.Load(assetBundlePath, false);
            // Polls once per frame until the bundle manager reports the wait ready, whether the
            // bundle loaded or not.
            while (!wait.IsReady())
                yield return null;

            AssetBundle bundle = wait.Bundle;
            // On failure ret.Resource is left untouched and nothing is registered.
            if (bundle == null)
            {
                Debugger.LogError("load bundle failed : " + bBundlePath);
                CBundleMgr.Inst.Release(wait);
                yield break;
            }
            if (s_AsyncLoadResource)
            {
                AssetBundleRequest req = bundle.LoadAssetAsync<T>(path);
                yield return req;
                // The as cast yields null when the asset is missing or is not a T.
                ret.Resource = req.asset as T;
            }
            else
            {
                ret.Resource = bundle.LoadAsset<T>(path);
                yield return null;
            }

            // For the shared bundles every asset is loaded and registered under its bundle asset
            // name, not only the one requested.
            if (bIsMainUIResource || bIsEmotionResource || bIsRuleResource || bIsGifsResource || bIsAtlasResource || bIsCardsResources)
            {
                //加入 cache里 后面 这些资源 会强制删除
                string[] names = bundle.GetAllAssetNames();

                Object[] objects = null;
                if (s_AsyncLoadResource)
                {
                    AssetBundleRequest request = bundle.LoadAllAssetsAsync();
                    while (!request.isDone)
                    {
                        yield return null;
                    }

                    objects = request.allAssets;
                }
                else
                {
                    objects = bundle.LoadAllAssets();
                    yield return null;
                    
                }
                
                // Names and objects are paired by index; if either array is null or their lengths
                // differ, nothing is registered.
                if (names != null && objects != null && names.Length == objects.Length)
                {
                    for (int i = 0, imax = names.Length; i < imax; i++)
                    {
                        string name = names[i];
                        UnityEngine.Object oo = objects[i];


                        AtlasCacheManager.Instance.AddResource(name, oo);
                    }

                }
                 
                 
            }
            CBundleMgr.Inst.Release(wait);
        }

        public IEnumerator LoadScene(string sceneName, WaitForSceneLoad ret)
        {
            // For example, a scene named Town becomes assets/res/levels/town.unity.assetbundle,
            // because the whole string, extension included, is lowercased.
            string bundlePath = string.Format("assets/res/levels/{0}.unity{1}", sceneName, BUNDLE_FILE_EXT).ToLower();
            ret.Progress = 0f;
            var wait = CBundleMgr.Inst.Load(bundlePath, false);
            while (!wait.IsReady())
            {
                // While the bundle loads, progress creeps up 0.01 per frame and never passes 0.4,
                // so it may sit at 0.4 well before the bundle is ready.
                ret.Progress = Mathf.Min(0.4f, ret.Progress + 0.01f);
                yield return null;
            }
            
            ret.Progress = 0.4f;
            AssetBundle bundle = wait.Bundle;
            if (bundle == null)
            {
                Debugger.LogError("load bundle failed : " + bundlePath);
                CBundleMgr.Inst.Release(wait);
                yield break;
            }
            // The scene is loaded by name only once its bundle is available, and the bundle is
            // released after loading finishes.
            AsyncOperation op = SceneManager.LoadSceneAsync(sceneName);
            while (!op.isDone)
            {
                // Scene loading fills 0.4 to 0.6, and this method never reports beyond 0.6.
                ret.Progress = 0.4f + op.progress * 0.2f;
                yield return null;
            }
            ret.Progress = 0.6f;
            CBundleMgr.Inst.Release(wait);
        }

        /// <summary>
        /// Lowercases the path, adds the syncload prefix if it is absent, loads the bundle of that
        /// name plus the extension synchronously, and reads the asset stored under the same path.
        /// Unload(false) drops the bundle but keeps the returned object, while a missing bundle is
        /// logged and gives null.
        /// </summary>
        public Object SyncLoadResource(string path)
        {
            path = path.ToLower();
            if (!path.StartsWith("assets/res/syncload/"))
                path = "assets/res/syncload/" + path;



            AssetBundle bundle = CBundleMgr.Inst.SyncLoad(path + BUNDLE_FILE_EXT);
            if(bundle == null)
            {
                Debugger.LogOutput("bundle file not exsit : " + path);
                return null;
            }
            Object obj = bundle.LoadAsset<Object>(path);
            bundle.Unload(false);
            
            return obj;
        }

        /// <summary>
        /// Builds the same prefixed lowercase path and roots it in the unpatched or patched base
        /// directory according to PatchMgr's status for it; any other status gives an empty string.
        /// </summary>
        public string GetSyncLoadPath(string path)
        {
            path = path.ToLower();
            if (!path.StartsWith("assets/res/syncload/"))
                path = "assets/res/syncload/" + path;

            EnumFilePatchStatus filePatchStatus = PatchMgr.Inst.GetFilePatchStatus(path);
            if (filePatchStatus == EnumFilePatchStatus.NotPatched)
                return PatchMgr.Inst.SyncLoadPath + path;
            else if (filePatchStatus == EnumFilePatchStatus.Patched)
                return PatchMgr.Inst.PatchPath + path;
            else
                return string.Empty;
        }
    }
}
