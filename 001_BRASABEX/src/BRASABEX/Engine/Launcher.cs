/*
 * Starts the game in three ordered steps inside one coroutine: it hands the main game code to a
 * native loader, loads the shader bundle, then loads and instantiates the game launcher prefab.
 * For each bundle, a patched copy under the patch path wins over the copy in streaming assets.
 * Only the failure paths set Status and Result, to Done and Failed, before stopping. The
 * instantiated launcher object is kept until OnLaunchSucceeded destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using System.Linq;
using System.IO;
using System;

namespace BRASABEX.Engine
{
    public class Launcher
    {
        /// <summary>
        /// Created once, when the type is first used; the private constructor stops any other
        /// instance.
        /// </summary>
        private static Launcher s_Inst = new Launcher();
        private GameObject m_LauncherGO;

        private string CODE_ASSET_NAME = "assets/res/code.bytes";
        private string CODE_BUNDLE_NAME = "assets/res/code.bytes.assetbundle";

        private string GAMELAUNCHER_ASSET_NAME = "assets/res/gamelauncher.prefab";
        private string GAMELAUNCHER_BUNDLE_NAME = "assets/res/gamelauncher.prefab.assetbundle";

        private string SHADER_BUNDLE_NAME = "assets/res/shader.assetbundle";

        /// <summary>
        /// Native entry point that takes a pinned pointer to the code bytes, their length, a
        /// build-type flag and the engine version string, and reports success as a bool.
        /// </summary>
        [DllImport("UnityHelper", EntryPoint = "LoadGame")]
        private static extern bool LoadGame(System.IntPtr code, int size, int buildType, string version);


        /// <summary>
        /// UseBundle is only set here, so the bundle branches below always run.
        /// </summary>
        private Launcher()
        {
            //这个值默认为true
            this.UseBundle = true;
            this.SkipCodePath = false;
        }

        public static Launcher Inst
        {
            get
            {
                return s_Inst;
            }
        }

        public EnumLauncherResult Result { get; set; }
        public EnumLauncherStatus Status { get; set; }
        public float PreloadResourceProgress { get; set; }
        public bool SkipCodePath { get; set; }
        public bool UseBundle { get; private set; }
        public bool DevelopmentBuild { get; set; }

        /// <summary>
        /// Runs as a Unity coroutine because it yields on asynchronous bundle loads; its outcome is
        /// reported only through Status and Result.
        /// </summary>
        public IEnumerator LaunchGameCoroutine()
        {
			TimeTracker.Instance.TraceEvent("LaunchGameCoroutine begin");

            global::PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_launchgame_step_1", new Dictionary<string, object>());

            this.Status = EnumLauncherStatus.LoadGameLauncher;
            this.PreloadResourceProgress = 0.0f;

            Debugger.LogOutput("Begin LaunchGameCoroutine...");

            Debugger.LogOutput("Begin load game bundle");

            {
                AssetBundle bundle = null;
                TextAsset codeAsset = null;
                // Only the Patched status selects the patch folder; every other status falls back
                // to the package copy. If the patched file is missing or does not load, codeAsset
                // stays null and the native load is skipped without failing the launch.
                if (PatchMgr.Inst.GetFilePatchStatus(CODE_BUNDLE_NAME) == EnumFilePatchStatus.Patched)
                {
                    // PatchPath is joined with no separator, so it has to end with one.
                    string filePath = PatchMgr.Inst.PatchPath + this.CODE_BUNDLE_NAME;
                    if (System.IO.File.Exists(filePath))
                    {
                        byte[] bytes = System.IO.File.ReadAllBytes(filePath);
                        bundle = AssetBundle.LoadFromMemory(bytes);
                        if (bundle != null)
                        {
                            codeAsset = bundle.LoadAsset<TextAsset>(this.CODE_ASSET_NAME);
                            // Unload(false) releases the bundle but keeps codeAsset usable.
                            bundle.Unload(false);

                            Debugger.LogOutputFormat("load assetbundle success from patch:{0}", filePath);
                        }
                    }
                }
                else
                {
                    string bundlepath = Utilities.GetStreamingAssetsPath() + "/" + this.CODE_BUNDLE_NAME;
                    var www = AssetBundle.LoadFromFileAsync(bundlepath);
                    yield return www;

                    if (www != null)
                    {
                        if (www.assetBundle != null)
                        {
                            bundle = www.assetBundle;
                            codeAsset = bundle.LoadAsset<TextAsset>(this.CODE_ASSET_NAME);
                            bundle.Unload(false);

                            Debugger.LogOutputFormat("load assetbundle success from package");
                        }

                        www = null;
                    }
                }

                if (codeAsset != null)
                {
                    byte[] code = codeAsset.bytes;
                    // Pinning stops the garbage collector from moving the array while native code
                    // reads it through the raw pointer; the handle must be freed afterwards, or
                    // the array stays pinned.
                    GCHandle h = GCHandle.Alloc(code, GCHandleType.Pinned);
                    IntPtr p = h.AddrOfPinnedObject();
                    int isDebug = Debug.isDebugBuild ? 2 : 3;
                    Debugger.LogOutputFormat("Begin load game from memory:{0}", isDebug);
                    // A false result is only logged; the coroutine still goes on to load shaders.
                    bool bSuccess = LoadGame(p, code.Length, isDebug, Application.unityVersion);
                    if (bSuccess)
                    {
                        Debugger.LogOutputFormat("load game success, code length:{0}, is debug:{1}, version:{2}", code.Length, isDebug, Application.unityVersion);
                    }
                    else
                    {
                        Debugger.LogOutputFormat("load game failed, code length:{0}, is debug:{1}, version:{2}", code.Length, isDebug, Application.unityVersion);
                    }
                    h.Free();
                }
            }
               

            // Status moves on once the code step ends, even when no code was loaded.
            this.Status = EnumLauncherStatus.LoadCommon;

            TimeTracker.Instance.TraceEvent("LoadShaderAB begin");
            // Code loading above ignores UseBundle, but shader and launcher loading only happen
            // when it is true.
            if (this.UseBundle)
            {
                Debugger.LogOutput("Begin loading shader file...");
                AssetBundle bundle = null;
                if (PatchMgr.Inst.GetFilePatchStatus(this.SHADER_BUNDLE_NAME) == EnumFilePatchStatus.Patched)
                {
                    string filePath = PatchMgr.Inst.PatchPath + this.SHADER_BUNDLE_NAME;
                    if (System.IO.File.Exists(filePath))
                    {
                        byte[] bytes = System.IO.File.ReadAllBytes(filePath);
                        bundle = AssetBundle.LoadFromMemory(bytes);

                        Debugger.LogOutput("Begin loading all assets in bundle...");
                    }
                }
                else
                {
                    string shaderFilename = Utilities.GetStreamingAssetsPath() + "/" + this.SHADER_BUNDLE_NAME;
                    // A crc of 0 turns off the checksum test, and offset 0 reads from the start of
                    // the file.
                    AssetBundleCreateRequest www = AssetBundle.LoadFromFileAsync(shaderFilename, 0, 0);
                    yield return www;
                    
                    // Unlike the code and launcher bundles, this bundle is not unloaded in this
                    // method, so its shaders stay available.
                    bundle = www.assetBundle;
                    Debugger.LogOutput("Begin loading all assets in bundle...");
                }

                // A missing shader bundle, from either source, ends the launch as failed before
                // the launcher prefab is tried.
                if (bundle == null)
                {
                    this.Status = EnumLauncherStatus.Done;
                    this.Result = EnumLauncherResult.Failed;
                    yield break;
                }
            }
            TimeTracker.Instance.TraceEvent("LoadShaderAB end");

            TimeTracker.Instance.TraceEvent("LoadGameLaunchPrefabAB begin");
            GameObject prefab = null;
            // With UseBundle false, prefab stays null and the check below fails the launch.
            if (this.UseBundle)
            {
                if (PatchMgr.Inst.GetFilePatchStatus(this.GAMELAUNCHER_BUNDLE_NAME) == EnumFilePatchStatus.Patched)
                {
                    string filePath = PatchMgr.Inst.PatchPath + this.GAMELAUNCHER_BUNDLE_NAME;
                    if (System.IO.File.Exists(filePath))
                    {
                        byte[] bytes = System.IO.File.ReadAllBytes(filePath);
                        AssetBundle bundle = AssetBundle.LoadFromMemory(bytes);
                        if (bundle != null)
                        {
                            prefab = bundle.LoadAsset<GameObject>(this.GAMELAUNCHER_ASSET_NAME);
                            bundle.Unload(false);
                        }
                    }
                }
                else
                {
                    string gamelauncherFilename = Utilities.GetStreamingAssetsPath() + "/" + this.GAMELAUNCHER_BUNDLE_NAME;
                    AssetBundleCreateRequest www = AssetBundle.LoadFromFileAsync(gamelauncherFilename, 0, 0);
                    yield return www;

                    AssetBundle bundle = www.assetBundle;
                    if (bundle != null)
                    {
                        prefab = bundle.LoadAsset<GameObject>(this.GAMELAUNCHER_ASSET_NAME);
                        bundle.Unload(false);
                    }
                }
            }
            
            TimeTracker.Instance.TraceEvent("LoadGameLaunchPrefabAB end");
            // Covers a missing patch file, a bundle that failed to load and a bundle without the
            // launcher asset.
            if (prefab == null)
            {
                this.Status = EnumLauncherStatus.Done;
                this.Result = EnumLauncherResult.Failed;
                yield break;
            }

            this.m_LauncherGO = GameObject.Instantiate(prefab) as GameObject;
            // Once the launcher exists, assets and memory that nothing references anymore, such as
            // the byte arrays read from patch files, can be reclaimed.
            Resources.UnloadUnusedAssets();
            System.GC.Collect();


            // The success path leaves Status at LoadCommon and Result unchanged.
            TimeTracker.Instance.TraceEvent("LaunchGameCoroutine end");
        }

        /// <summary>
        /// Destroys the launcher object that LaunchGameCoroutine instantiated from the prefab.
        /// </summary>
        public void OnLaunchSucceeded()
        {
            UnityEngine.Object.Destroy(m_LauncherGO);
        }
    }
}
