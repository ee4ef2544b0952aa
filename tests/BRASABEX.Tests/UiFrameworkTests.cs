#if START_HOST
// UIManager driven the way the game's Lua scripts drive it, on the UI root the started program creates.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.Engine.Network;
using BRASABEX.Game;
using BRASABEX.UI;
using Host;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Xunit;
using static BRASABEX.Tests.StartTests;

namespace BRASABEX.Tests
{
    public class UiFrameworkTests : IDisposable
    {
        static StartSession s_Session;
        readonly List<string> m_Log = new List<string>();
        LuaEnv m_Lua;

        // Starts the program up to GameMain with Lua and UIManager, as the first scene does.
        public UiFrameworkTests()
        {
            s_Session = StartTests.FreshProcess(s_Session, "ui-tests-");
            Application.logMessageReceived += Logged;
            VoiceManager.onUpdateRecordPermission = null; // a new process starts without the earlier tests' managers
            FirstScene.Load();
            Assert.True(RunUntil(() => Launcher.Inst.Status == EnumLauncherStatus.Done));
            Assert.True(StartSession.Launched, s_Session.Report());
            EngineLoop.Tick(1f / 30f);
            m_Lua = XLuaManager.GetLuaEnv();
        }

        public void Dispose()
        {
            Application.logMessageReceived -= Logged;
            Application.Quit();
            EngineLoop.Reset();
        }

        void Logged(string condition, string stackTrace, LogType type)
        {
            lock (m_Log)
            {
                m_Log.Add(condition);
            }
        }

        // Runs Lua, then lets UIManager pick up the callbacks again as GameMain does after Lua boots.
        void Lua(string chunk, bool rebind = false)
        {
            m_Lua.DoString("local UI = CS.BRASABEX.UI\nlocal M = UI.UIManager\n" + chunk);
            if (rebind)
            {
                UIManager.RegLuaGlobalFunctions(m_Lua);
            }
        }

        T Get<T>(string path)
        {
            return m_Lua.Global.GetInPath<T>(path);
        }

        // A prefab as the main UI bundle holds it once the bundle's assets are cached by path.
        static GameObject Prefab(string path, params string[] children)
        {
            GameObject go = new GameObject(Path.GetFileNameWithoutExtension(path), typeof(RectTransform));
            foreach (string child in children)
            {
                new GameObject(child, typeof(RectTransform)).transform.SetParent(go.transform, false);
            }
            AtlasCacheManager.Instance.AddResource(CResourceMgr.UnifyPath(path), go);
            return go;
        }

        // A bundle in the stand-in's format under the streaming assets: a zip of the named (empty) entries.
        static void Bundle(string bundle, params string[] entries)
        {
            string file = Path.Combine(Application.streamingAssetsPath, bundle);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Delete(file);
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                foreach (string entry in entries)
                {
                    zip.CreateEntry(entry);
                }
            }
        }

        const string Callbacks = @"
function LoadWidgetOkCallback(go, id, type, isWindow, var, idx) ok = { go = go, id = id, type = type, win = isWindow, var = var, idx = idx } end
function LoadWidgetFailCallback(id, type, loaded, var, idx) fail = { id = id, type = type, var = var }; fails = (fails or 0) + 1 end
function LoadCompOkCallback(go, id, type) comp = { go = go, id = id, type = type } end
function LoadCompFailCallback(id, type) compFail = id end";

        [Fact]
        public void LuaLoadsWindowUnderCommonRootThenShowsRaisesAndUnloadsIt()
        {
            GameObject prefab = Prefab("ui/prefab/u1wnd.prefab", "Fit");
            prefab.AddComponent<Canvas>().sortingOrder = 5;
            prefab.transform.Find("Fit").gameObject.AddComponent<AspectRatioFitter>().aspectMode = AspectRatioFitter.AspectMode.FitInParent;
            Lua(Callbacks, true);
            Lua("UI.UIDefine.GenerateUIData(71, 'ui/prefab/u1wnd.prefab', 'Wnd', true, 0, 0, 2)\nM.LoadWidget(1001, 71, 'WndVar', 4)");
            Assert.True(RunUntil(() => Get<LuaTable>("ok") != null));

            GameObject go = Get<GameObject>("ok.go");
            Assert.Equal(new object[] { 1001L, 71L, true, "WndVar", 4L }, new object[] { Get<long>("ok.id"), Get<long>("ok.type"), Get<bool>("ok.win"), Get<string>("ok.var"), Get<long>("ok.idx") });
            Assert.Same(UIManager.instance.CommonUIRoot, go.transform.parent);
            Assert.False(go.activeSelf);
            Assert.Equal(20005, go.GetComponent<Canvas>().sortingOrder);
            Assert.Equal(Vector2.one, go.transform.Find("Fit").GetComponent<RectTransform>().anchorMax);
            Assert.Equal(Vector2.one, go.GetComponent<RectTransform>().anchorMax);

            Lua("M.SetVisible_s(1001, true)\nM.BringWndToTop(1001, 71)\nloaded = M.IsLoaded(1001)\nM.ShowUICameraLayer(9, true)\nM.ShowUICameraLayer(10, false)\nlayers = tostring(M.IsCameraShowLayer_s(9)) .. ',' .. tostring(M.IsCameraShowLayer_s(10))");
            Assert.True(go.activeSelf);
            Assert.Equal("true,false", Get<string>("layers"));
            Assert.Equal("Top", go.GetComponent<Canvas>().sortingLayerName);
            Assert.True(Get<bool>("loaded"));

            Lua("M.UnloadWidget(1001)\nloaded = M.IsLoaded(1001)");
            EngineLoop.Tick(1f / 30f);
            Assert.False(Get<bool>("loaded"));
            Assert.True(go == null);
        }

        [Fact]
        public void LuaLoadsComponentCentredUnderParentOrHearsItFailed()
        {
            Prefab("ui/prefab/u2comp.prefab");
            GameObject parent = new GameObject("Slot", typeof(RectTransform));
            m_Lua.Global.Set("parent", parent);
            Lua(Callbacks, true);
            Lua("M.LoadComponent(5, 9, parent, 'ui/prefab/u2comp.prefab')\nM.LoadComponent(6, 9, parent, 'ui/prefab/u2none.prefab')");
            Assert.True(RunUntil(() => Get<LuaTable>("comp") != null && Get<int>("compFail") == 6));

            GameObject go = Get<GameObject>("comp.go");
            Assert.Equal(5L, Get<long>("comp.id"));
            Assert.Equal(9L, Get<long>("comp.type"));
            Assert.Same(parent.transform, go.transform.parent);
            Assert.Equal(new Vector2(0.5f, 0.5f), go.GetComponent<RectTransform>().anchorMax);
            Lua("M.UnLoadComponent(5)");
            EngineLoop.Tick(1f / 30f);
            Assert.True(go == null);
        }

        [Fact]
        public void CSharpCallsAndLanguageChangeReachLua()
        {
            Lua(@"shown = {}
function ShowWndCallFromCSharp(id, show) shown[#shown + 1] = tostring(id) .. ':' .. tostring(show) end
function ShowSimpleMessageFromCSharp(key) message = key end
function traceback(msg) traced = msg end
function ServerListDownloadOk(text) serverList = text end", true);
            GameObject label = new GameObject("Label", typeof(RectTransform), typeof(Text));
            label.AddComponent<LocalizeText>().key = "TITLE";
            label.transform.SetParent(new GameObject("Wnd", typeof(RectTransform)).transform, false);
            label.transform.parent.SetParent(UIManager.instance.CommonUIRoot, false);
            // The picture comes from an atlas that its first language loads; the second language's sprite is asked for later.
            Bundle("assets/res/ui/uiatlas/lang.assetbundle", "assets/res/ui/uiatlas/lang/title_en.png", "assets/res/ui/uiatlas/lang/title_fr.png");
            Image flag = new GameObject("Flag", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            flag.gameObject.AddComponent<LocalizeImage>().spritePath = "ui/uiatlas/lang/title_{0}.png";
            flag.transform.SetParent(label.transform.parent, false);
            Lua("CS.BRASABEX.Engine.CAppClient.Inst:GetLocalData().Language = 'en'");
            Assert.True(RunUntil(() => flag.sprite != null));
            Lua("CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.LocalizeText_GetLocalizeDesignData = function(tbl, lang, key) return key .. '!' end\nCS.BRASABEX.Engine.CAppClient.Inst:GetLocalData().Language = 'fr'\nM.ApplyLanguageChange()");
            Assert.Equal("TITLE!", label.GetComponent<Text>().text);
            Assert.True(RunUntil(() => flag.sprite.name == "ui/uiatlas/lang/title_fr.png"), flag.sprite.name);
            UIManager.instance.ShowUI(12);
            UIManager.instance.CloseUI(13);
            UIManager.instance.ShowSimpleMessage("NET_ERROR");
            UIManager.instance.Traceback("boom");
            HTTPHelper.m_ServerListDownloadOk.Call("servers");
            Assert.Equal("12:true,13:false", (string)m_Lua.DoString("return table.concat(shown, ',')")[0]);
            Assert.Equal("NET_ERROR", Get<string>("message"));
            Assert.Equal("boom", Get<string>("traced"));
            Assert.Equal("servers", Get<string>("serverList"));
        }

        [Fact]
        public void LuaFindsElementsAndMissingOnesLogUnlessQuiet()
        {
            GameObject root = new GameObject("Wnd", typeof(RectTransform));
            GameObject label = new GameObject("Label", typeof(RectTransform), typeof(Text));
            label.transform.SetParent(new GameObject("Title", typeof(RectTransform)).transform, false);
            label.transform.parent.SetParent(root.transform, false);
            m_Lua.Global.Set("root", root);
            Lua(@"text = M.Unity_GetUGUIText(root, 'Title/Label')
title = M.Unity_FindUGUIGameObject(root, 'Title')
up = M.Unity_GetParentGameObject(title)
quiet = M.Unity_GetUGUIImage(root, 'Nope', false)");
            Assert.Same(label.GetComponent<Text>(), Get<Text>("text"));
            Assert.Same(root, Get<GameObject>("up"));
            Assert.Null(Get<Image>("quiet"));
            Assert.DoesNotContain(m_Log, l => l.Contains("Nope"));
            Lua("loud = M.Unity_GetUGUIImage(root, 'Title/Label')");
            Assert.Null(Get<Image>("loud"));
            Assert.Contains(m_Log, l => l.Contains("Title/Label"));
        }

        [Fact]
        public void LuaClickAndToggleHandlersRunUntilUnregisteredAndDropdownTakesOptions()
        {
            Dropdown dropdown = new GameObject("Dd", typeof(RectTransform), typeof(Dropdown)).GetComponent<Dropdown>();
            m_Lua.Global.Set("dropdown", dropdown);
            Lua("M.Unity_UGUIDropdownSetOptions(dropdown, { 'low', 'high' })");
            Assert.Equal("low,high", string.Join(",", dropdown.options.ConvertAll(o => o.text)));
            // The button sits in a window on the UI root's canvas, 200 right of and 100 below the screen's centre.
            GameObject wnd = new GameObject("Wnd", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster));
            wnd.transform.SetParent(UIManager.instance.CommonUIRoot, false);
            Button button = new GameObject("Ok", typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Button>();
            button.transform.SetParent(wnd.transform, false);
            ((RectTransform)button.transform).anchoredPosition = new Vector2(200, -100);
            ((RectTransform)button.transform).sizeDelta = new Vector2(80, 40);
            Toggle toggle = new GameObject("Tg", typeof(RectTransform), typeof(Toggle)).GetComponent<Toggle>();
            m_Lua.Global.Set("button", button);
            m_Lua.Global.Set("toggle", toggle);
            Lua(@"clicks, toggled = 0, {}
hClick = M.Unity_RegisterUGUIButtonOnClick(button, function() clicks = clicks + 1 end)
hToggle = M.Unity_RegisterUGUIToggleOnValueChanged(toggle, function(on) toggled[#toggled + 1] = tostring(on) end)
M.Unity_SetUGUIToggleValue(toggle, true, false)
M.Unity_SetUGUIToggleValue(toggle, false, true)");
            Assert.NotEqual(Get<int>("hClick"), Get<int>("hToggle"));
            EngineLoop.Tick(1f / 30f);
            Input.mousePosition = new Vector3(Screen.width / 2 + 200, Screen.height / 2 - 100, 0);
            Input.MouseButtons[0] = Input.MouseButtonsDown[0] = true;
            EngineLoop.Tick(1f / 30f);
            Input.MouseButtons[0] = false;
            Input.MouseButtonsUp[0] = true;
            EngineLoop.Tick(1f / 30f);
            Lua("M.Unity_UGUIClickGameObject(button.gameObject)\nM.Unity_UnRegisterLuaFun(hClick)\nM.Unity_UnRegisterLuaFun(hToggle)\nM.Unity_UGUIClickGameObject(button.gameObject)");
            toggle.isOn = true;
            Assert.Equal(2, Get<int>("clicks"));
            Assert.Equal("false", (string)m_Lua.DoString("return table.concat(toggled, ',')")[0]);
        }

        [Fact]
        public void LuaSetsActivePositionAndAlpha()
        {
            Image image = new GameObject("Img", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            m_Lua.Global.Set("image", image);
            Lua(@"M.Unity_SetGoLocalPosition(image, 1, 2, 3)
M.Unity_UGUISetImageAlpha(image, 0.25)
M.Unity_SafeSetActive(image, false)");
            Assert.Equal(new Vector3(1, 2, 3), image.transform.localPosition);
            Assert.Equal(0.25f, image.color.a);
            Assert.False(image.gameObject.activeSelf);
        }

        [Fact]
        public void LuaLoadsSpriteAndHearsWhetherItCame()
        {
            Sprite sprite = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero, 100f, 0, SpriteMeshType.FullRect, Vector4.zero);
            AtlasCacheManager.Instance.AddResource(CResourceMgr.UnifyPath("ui/sprite/u7.png"), sprite);
            Image image = new GameObject("Img", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            m_Lua.Global.Set("image", image);
            Lua(@"M.Unity_UGUIImageLoadSpriteAsync(image, 'ui/sprite/u7.png', function(ok) got = ok end)
M.Unity_UGUIImageLoadSpriteAsync(image, 'ui/sprite/none.png', function(ok) missing = ok end)");
            Assert.True(RunUntil(() => Get<object>("got") != null && Get<object>("missing") != null));
            Assert.True(Get<bool>("got"));
            Assert.False(Get<bool>("missing"));
            Assert.Same(sprite, image.sprite);
        }

        [Fact]
        public void LuaLoadsPlayModePrefabUnderParent()
        {
            Prefab("ui/prefab/component/u8mode.prefab");
            GameObject parent = new GameObject("Mode", typeof(RectTransform));
            m_Lua.Global.Set("parent", parent);
            Lua("owner = {}\nM.Unity_LoadPlayModeUIPrefabAsync(parent, 'u8mode', function(self, go) self.go = go end, owner)");
            Assert.True(RunUntil(() => Get<GameObject>("owner.go") != null));
            Assert.Same(parent.transform, Get<GameObject>("owner.go").transform.parent);
        }

        [Fact]
        public void LuaTweenMovesAndCountsUpThenCallsBack()
        {
            Text text = new GameObject("Num", typeof(RectTransform), typeof(Text)).GetComponent<Text>();
            m_Lua.Global.Set("text", text);
            Lua(@"local V = CS.UnityEngine.Vector3
tw = M.Unity_DoTweenMove(text, V(0, 0, 0), V(10, 0, 0), 1)
M.Unity_RegisterTweenCompleted(tw, function() moved = true end)
M.Unity_DoTextNumChange(text, 0, 100, 1, '{0}', function() counted = true end)");
            Assert.True(RunUntil(() => Get<bool>("moved") && Get<bool>("counted")));
            Assert.Equal(10f, text.transform.localPosition.x);
            Assert.Equal("100", text.text);
        }

        // Missing prefab -> fail callback; unloading while loading cancels quietly; a second load of a
        // loaded window answers at once; sorting 0 keeps the prefab's order; the queue-empty event fires.
        [Fact]
        public void WindowLoadFailsCancelsReusesAndKeepsUnsortedOrder()
        {
            int queueDone = 0;
            Action onQueue = () => queueDone++;
            EventManager.AddListener(EnumEventType.UILoadingQueueFinish, onQueue);
            Prefab("ui/prefab/u1plain.prefab").AddComponent<Canvas>().sortingOrder = 7;
            Lua(Callbacks, true);
            Lua(@"UI.UIDefine.GenerateUIData(81, 'ui/prefab/u1none.prefab', 'None', false, 0, 0, 1)
UI.UIDefine.GenerateUIData(82, 'ui/prefab/u1plain.prefab', 'Plain', false, 0, 0, 0)
M.LoadWidget(2002, 81, 'Cancelled', 1)
M.UnloadWidget(2002)
M.LoadWidget(2001, 81, 'NoneVar', 1)");
            Assert.True(RunUntil(() => Get<LuaTable>("fail") != null));
            for (int i = 0; i < 5; i++)
            {
                EngineLoop.Tick(1f / 30f);
            }
            Assert.Equal(2001L, Get<long>("fail.id"));
            Assert.Equal("NoneVar", Get<string>("fail.var"));
            Assert.False(UIManager.IsLoaded(2001));
            Assert.Equal(1, Get<int>("fails"));

            Lua("M.LoadWidget(2003, 82, 'Plain', 1)");
            Assert.True(RunUntil(() => Get<LuaTable>("ok") != null));
            EventManager.RemoveListener(EnumEventType.UILoadingQueueFinish, onQueue);
            GameObject go = Get<GameObject>("ok.go");
            Assert.Equal(7, go.GetComponent<Canvas>().sortingOrder);
            Assert.Equal(1, queueDone);
            Lua("ok = nil\nM.LoadWidget(2003, 82, 'Again', 2)");
            Assert.Same(go, Get<GameObject>("ok.go"));
            Assert.Equal("Again", Get<string>("ok.var"));
        }

        // A replacing UIManager stays the one the static helpers use, and voice events reach it once.
        [Fact]
        public void ReplacingUIManagerKeepsInstanceAndOneVoiceHandler()
        {
            UIManager old = UIManager.instance;
            GameObject root = new GameObject("UIRoot2");
            root.SetActive(false);
            UIManager ui = root.AddComponent<UIManager>();
            ui.WorldCamera = old.WorldCamera;
            root.SetActive(true);
            EngineLoop.Tick(1f / 30f);
            Lua("calls = 0\nfunction UpdateRecordPermissionState(permitted) calls = calls + 1 end", true);
            VoiceManager.onUpdateRecordPermission("true");
            Assert.Same(ui, UIManager.instance);
            Assert.True(old == null);
            Assert.Equal(1, Get<int>("calls"));
        }

        // Blur on one camera survives the other camera's blur being off, and goes when turned off.
        [Fact]
        public void CameraBlurIsPerCamera()
        {
            Camera world = UIManager.instance.WorldCamera;
            Camera ar = ARKitManager.Instance.GetARCamera();
            Lua("M.Unity_EnableMainCameraBlur(true)\nM.Unity_EnableARCameraBlur(false)");
            EngineLoop.Tick(1f / 30f);
            UnityEngine.Rendering.CommandBuffer blur = world.GetCommandBuffers(UnityEngine.Rendering.CameraEvent.AfterEverything)[0];
            for (int i = 0; i < 3; i++)
            {
                EngineLoop.Tick(1f / 30f);
            }
            Assert.Same(blur, Assert.Single(world.GetCommandBuffers(UnityEngine.Rendering.CameraEvent.AfterEverything)));
            Assert.Empty(ar.GetCommandBuffers(UnityEngine.Rendering.CameraEvent.AfterEverything));
            Lua("M.Unity_EnableMainCameraBlur(false)");
            EngineLoop.Tick(1f / 30f);
            Assert.Empty(world.GetCommandBuffers(UnityEngine.Rendering.CameraEvent.AfterEverything));
        }

        // A material request that finishes after a newer one for the same image is dropped.
        [Fact]
        public void LateMaterialLoadIsDroppedForNewerRequest()
        {
            Material material = new Material((Shader)null);
            AtlasCacheManager.Instance.AddResource(CResourceMgr.UnifyPath("ui/material/u7.mat"), material);
            Image image = new GameObject("Img", typeof(RectTransform), typeof(Image)).GetComponent<Image>();
            m_Lua.Global.Set("image", image);
            Lua(@"M.Unity_UGUIImageLoadUIMaterialAsync(image, 'ui/material/slow.mat', function(ok) slow = ok end)
M.Unity_UGUIImageLoadUIMaterialAsync(image, 'ui/material/u7.mat', function(ok) fast = ok end)");
            Assert.True(RunUntil(() => Get<object>("slow") != null));
            Assert.True(Get<bool>("fast"));
            Assert.False(Get<bool>("slow"));
            Assert.Same(material, image.material);
        }

        // A head picture from the web lands in the image's own material; a missing one falls back to the default material.
        [Fact]
        public void LuaLoadsWebPictureOrFallsBackToDefault()
        {
            byte[] png = new byte[32];
            new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }.CopyTo(png, 0);
            png[19] = 8;
            png[23] = 4;
            File.WriteAllBytes(Path.Combine(s_Session.DataDir, "PatchServer", "u7head.png"), png);
            Material fallback = new Material((Shader)null);
            AtlasCacheManager.Instance.AddResource(CResourceMgr.UnifyPath("ui/material/u7web.mat"), fallback);
            Image head = new GameObject("Head", typeof(RectTransform), typeof(Image), typeof(WebTextureImage)).GetComponent<Image>();
            Image missing = new GameObject("Missing", typeof(RectTransform), typeof(Image), typeof(WebTextureImage)).GetComponent<Image>();
            m_Lua.Global.Set("head", head);
            m_Lua.Global.Set("missing", missing);
            m_Lua.Global.Set("url", "http://127.0.0.1:" + s_Session.Patch.Port + "/");
            Lua(@"M.LoadWebTextureByURL_New(head, url .. 'u7head.png', 'ui/material/u7web.mat', function() headDone = true end)
M.LoadWebTextureByURL_New(missing, url .. 'u7none.png', 'ui/material/u7web.mat', function() missingDone = true end)");
            Assert.True(RunUntil(() => Get<bool>("headDone") && Get<bool>("missingDone")));
            Assert.Equal(8, head.material.GetTexture("_MainTex").width);
            Assert.Same(fallback, missing.material);
        }

        // An animator takes a copy of the prefab's controller; a prefab without one reports false.
        [Fact]
        public void LuaCopiesAnimatorControllerFromPrefab()
        {
            RuntimeAnimatorController controller = new RuntimeAnimatorController();
            Prefab("ui/prefab/u8anim.prefab").AddComponent<Animator>().runtimeAnimatorController = controller;
            Prefab("ui/prefab/u8bare.prefab").AddComponent<Animator>();
            GameObject target = new GameObject("Target", typeof(RectTransform));
            GameObject bare = new GameObject("Bare", typeof(RectTransform));
            m_Lua.Global.Set("target", target);
            m_Lua.Global.Set("bare", bare);
            Lua(@"M.Unity_LoadAnimator(target, 'ui/prefab/u8anim.prefab', function(ok) copied = ok end)
M.Unity_LoadAnimator(bare, 'ui/prefab/u8bare.prefab', function(ok) bareOk = ok end)");
            Assert.True(RunUntil(() => Get<object>("copied") != null && Get<object>("bareOk") != null));
            Assert.True(Get<bool>("copied"));
            Assert.False(Get<bool>("bareOk"));
            RuntimeAnimatorController copy = target.GetComponent<Animator>().runtimeAnimatorController;
            Assert.NotNull(copy);
            Assert.NotSame(controller, copy);
        }

        // Particles in a window sort by its canvas plus an offset, on top of their own order or in place of it.
        [Fact]
        public void ParticlesSortByWindowCanvasPlusOffset()
        {
            Canvas canvas = new GameObject("Wnd", typeof(RectTransform), typeof(Canvas)).GetComponent<Canvas>();
            canvas.sortingOrder = 100;
            GameObject fx = new GameObject("Fx", typeof(ParticleSystem), typeof(ParticleSystemRenderer));
            fx.transform.SetParent(canvas.transform, false);
            ParticleSystemRenderer particles = fx.GetComponent<ParticleSystemRenderer>();
            particles.sortingOrder = 3;
            m_Lua.Global.Set("fx", fx);
            Lua("M.Unity_SetParticleLayerOffsetFromOrigin(fx, 2)");
            Assert.Equal(105, particles.sortingOrder);
            Lua("M.Unity_SetParticleLayerOffsetAndMask(fx, 2, 1)");
            Assert.Equal(102, particles.sortingOrder);
            Assert.Equal(SpriteMaskInteraction.VisibleInsideMask, particles.maskInteraction);
        }
    }
}
#endif
