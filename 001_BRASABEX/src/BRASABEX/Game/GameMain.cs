/*
 * The game's main component, carried by the game launcher prefab. The launcher object is destroyed
 * once the launch succeeds, so the component moves onto a GameObject of its own that lives on. From
 * there it brings the game up and reports each step to Launcher: LoadMain (CAppClient),
 * PreloadResource (the UI root with UIManager, SoundManager and the object native voice calls back
 * (VoiceListener, MicrophoneRecordMgr), the Lua environment and its entry, in one frame so
 * that UIManager starts with Lua up), then Done with Succeeded, or Failed when a step throws.
 * Every frame it ticks CAppClient and Lua, keeps where touches begin for the cheat checks and saves
 * the local data when it changed. It also hosts coroutines for code that is no MonoBehaviour.
 */
using System;
using System.Collections;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.UI;
using UnityEngine;
using UnityEngine.XR.iOS;
using XLua;

namespace BRASABEX.Game
{
    public class GameMain : MonoBehaviour
    {
        private const string VIDEO_SHADER = "assets/res/shader/default.shader";
        private static bool s_Moving;

        public static GameMain Inst { get; private set; }

        public ulong ClientMainPlayerId { get; set; }

        // Server time in seconds.
        public static long g_App_GetGlobalTime()
        {
            return (long)(CAppClient.ServerTime / 1000);
        }

        void Awake()
        {
            if (s_Moving)
            {
                Inst = this;
                return;
            }
            enabled = false;
            if (Inst == null)
            {
                s_Moving = true;
                GameObject go = new GameObject("GameMain");
                DontDestroyOnLoad(go);
                go.AddComponent<GameMain>();
                s_Moving = false;
            }
        }

        void Start()
        {
            StartCoroutine(Launch());
        }

        private IEnumerator Launch()
        {
            Launcher launcher = Launcher.Inst;
            launcher.Status = EnumLauncherStatus.LoadMain;
            yield return null;
            if (!Step(() =>
            {
                CAppClient.IsRunning = true;
                new CAppClient().Init();
            }))
            {
                yield break;
            }
            CCoroutine effects = CCoroutineMgr.Inst.StartCoroutine(CEffectMgr.Inst.StartUp());

            launcher.PreloadResourceProgress = 0f;
            launcher.Status = EnumLauncherStatus.PreloadResource;
            yield return null;
            if (!Step(() =>
            {
                CreateUIRoot();
                LuaEnv luaEnv = XLuaManager.StartUp();
                UIManager.RegLuaGlobalFunctions(luaEnv);
                UIManager.instance.InitializeCleanResourcePanel();
            }))
            {
                yield break;
            }
            launcher.PreloadResourceProgress = 1f;
            yield return new WaitUntil(effects.IsReady);

            launcher.Result = EnumLauncherResult.Succeeded;
            launcher.Status = EnumLauncherStatus.Done;
        }

        private bool Step(Action step)
        {
            try
            {
                step();
                return true;
            }
            catch (Exception e)
            {
                Debugger.LogException(e);
                Launcher.Inst.Result = EnumLauncherResult.Failed;
                Launcher.Inst.Status = EnumLauncherStatus.Done;
                return false;
            }
        }

        // The AR root comes first: UIManager looks for its ARKitManager when it wakes.
        private void CreateUIRoot()
        {
            GameObject ar = NewRoot("ARRoot", LayerDefine.AR);
            ARKitManager arManager = ar.AddComponent<ARKitManager>();
            arManager._arRoot = ar;
            arManager._arCamera = NewChild<Camera>("ARCamera", ar.transform);
            arManager._arCamera.tag = "MainCamera";
            arManager._arCamera.gameObject.AddComponent<UnoBlurCommandBuffer>();
            arManager._worldCanvas = NewChild<Canvas>("WorldCanvas", ar.transform);
            arManager._worldCanvas.renderMode = RenderMode.WorldSpace;
            arManager._indicator = NewChild<Transform>("Indicator", ar.transform).gameObject;
            arManager._debugPlane = NewChild<Transform>("DebugPlane", ar.transform).gameObject;
            arManager._debugPlane.SetActive(false);
            arManager._arCameraManager = NewChild<UnityARCameraManager>("ARCameraManager", ar.transform);
            arManager._arGeneratePlane = NewChild<UnityARGeneratePlane>("GeneratePlanes", ar.transform);
            ar.SetActive(true);

            GameObject root = NewRoot("UIRoot", LayerDefine.UI);
            UIManager ui = root.AddComponent<UIManager>();
            ui.MainCamera = NewChild<Camera>("UICamera", root.transform);
            ui.WorldCamera = NewChild<Camera>("WorldCamera", root.transform);
            ui.WorldCamera.gameObject.AddComponent<UnoBlurCommandBuffer>();
            ui.CommonUIRoot = NewChild<RectTransform>("CommonUIRoot", root.transform);
            Canvas canvas = ui.CommonUIRoot.gameObject.AddComponent<Canvas>();
            canvas.renderMode = RenderMode.ScreenSpaceCamera;
            canvas.worldCamera = ui.MainCamera;
            ui.DragUIRoot = NewChild<RectTransform>("DragUIRoot", root.transform);
            ui.ResourceLoadRoot = NewChild<Transform>("ResourceLoadRoot", root.transform);
            NewChild<SoundManager>("SoundManager", root.transform);
            NewChild<VoiceListener>("VoiceListener", root.transform).gameObject.AddComponent<MicrophoneRecordMgr>();
            root.SetActive(true);
            // Found by UIManager, the AR root rests until EnterARMode wakes it, as ExitARMode leaves it.
            ar.SetActive(false);

            // The platform services Lua reaches through their Inst; the ad providers sit beside their manager.
            GameObject platform = NewRoot("Platform", 0);
            foreach (Type t in new[] { typeof(AdShowManager), typeof(AdMobRewardBasedVideoAd), typeof(AudienceRewardedVideoAd), typeof(VungleRewardedVideoAd), typeof(DravoroRewardedVideoAd), typeof(AppsFlyerManager), typeof(PaymentManager), typeof(PaymentHelperManager), typeof(UniWebViewManager), typeof(FCMManager), typeof(VideoPlayManager), typeof(UWAManager), typeof(EnvSDKManager) })
            {
                platform.AddComponent(t);
            }
            // Video entities draw with a shader of the bundle Launcher keeps loaded.
            foreach (AssetBundle bundle in AssetBundle.GetAllLoadedAssetBundles())
            {
                if (bundle.Contains(VIDEO_SHADER))
                {
                    platform.GetComponent<VideoPlayManager>().rtShader = bundle.LoadAsset<Shader>(VIDEO_SHADER);
                }
            }
            platform.SetActive(true);
        }

        // Built inactive, so that components wake only once their fields are set.
        private static GameObject NewRoot(string name, int layer)
        {
            GameObject go = new GameObject(name);
            go.layer = layer;
            go.SetActive(false);
            DontDestroyOnLoad(go);
            return go;
        }

        private static T NewChild<T>(string name, Transform parent) where T : Component
        {
            GameObject go = new GameObject(name, typeof(T));
            go.layer = parent.gameObject.layer;
            go.transform.SetParent(parent, false);
            return go.GetComponent<T>();
        }

        void Update()
        {
            if (CAppClient.Inst == null)
            {
                return;
            }
            CAppClient.Inst.Update();
            foreach (Touch touch in InputHelper.GetTouches())
            {
                if (touch.phase == TouchPhase.Began)
                {
                    CSystemInfoMgr.Inst.PushTouchPosition((int)touch.position.x, (int)touch.position.y);
                }
            }
            XLuaManager.Tick();
            CAppClient.Inst.GetLocalData().Update();
        }

        void OnApplicationPause(bool pause)
        {
            if (pause && CAppClient.Inst != null)
            {
                CAppClient.Inst.GetLocalData().Update();
                PlayerPrefs.Save();
            }
        }

        void OnApplicationQuit()
        {
            OnApplicationPause(true);
            CAppClient.IsRunning = false;
        }

        void OnDestroy()
        {
            if (Inst == this)
            {
                Inst = null;
                CAppClient.IsRunning = false;
            }
        }
    }
}
