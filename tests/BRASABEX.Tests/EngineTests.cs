#if START_HOST
// Engine core (R1-R11; R9 in FxTests): bundles, resources, restorers, coroutines, ticks, pools, cards, cheat checks, slot tracer.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.Engine.Scene;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;
using Xunit;
using static BRASABEX.Tests.StartTests;

namespace BRASABEX.Tests
{
    public class EngineTests : IDisposable
    {
        static StartSession s_Session;
        readonly List<string> m_Log = new List<string>();

        public EngineTests()
        {
            s_Session = StartTests.FreshProcess(s_Session, "engine-tests-");
            FirstScene.Load();
            Assert.True(RunUntil(() => Launcher.Inst.Status == EnumLauncherStatus.Done) && StartSession.Launched, s_Session.Report());
            Application.logMessageReceived += Logged;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= Logged;
            Application.Quit();
            EngineLoop.Reset();
        }

        void Logged(string condition, string stackTrace, LogType type)
        {
            m_Log.Add(condition);
        }

        static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                EngineLoop.Tick(1f / 30f);
            }
        }

        static LuaEnv Lua(string code)
        {
            LuaEnv env = XLuaManager.GetLuaEnv();
            env.DoString(code);
            return env;
        }

        // A stand-in bundle file: a zip of asset entries under the streaming assets.
        static void Bundle(string bundle, params string[] entryAndText)
        {
            string file = Path.Combine(Application.streamingAssetsPath, bundle);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Delete(file);
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                for (int i = 0; i < entryAndText.Length; i += 2)
                {
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry(entryAndText[i]).Open()))
                    {
                        w.Write(entryAndText[i + 1]);
                    }
                }
            }
        }

        // Sets a serialized field as the scene or prefab holds it.
        static void Field(object o, string name, object value)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    f.SetValue(o, value);
                    return;
                }
            }
            throw new MissingFieldException(name);
        }

        static IEnumerator<IWaitable> Steps(List<string> seen, params IWaitable[] waits)
        {
            for (int i = 0; i < waits.Length; i++)
            {
                yield return waits[i];
                seen.Add("step" + i);
            }
        }

        // R1
        [Fact]
        public void BundleHandlesAreSharedAndLastReleaseUnloads()
        {
            Bundle("assets/res/test/one.txt.assetbundle", "assets/res/test/one.txt", "hello");
            WaitForBundleLoad a = CBundleMgr.Inst.Load("assets/res/test/one.txt.assetbundle");
            Assert.Same(a, CBundleMgr.Inst.Load("assets/res/test/one.txt.assetbundle"));
            Assert.True(RunUntil(a.IsReady));
            AssetBundle bundle = a.Bundle;
            Assert.Equal("hello", bundle.LoadAsset<TextAsset>("assets/res/test/one.txt").text);

            CBundleMgr.Inst.Release(a);
            Assert.Contains(bundle, AssetBundle.GetAllLoadedAssetBundles());
            CBundleMgr.Inst.Release(a);
            Assert.DoesNotContain(bundle, AssetBundle.GetAllLoadedAssetBundles());
            WaitForBundleLoad again = CBundleMgr.Inst.Load("assets/res/test/one.txt.assetbundle");
            Assert.NotSame(a, again);
            CBundleMgr.Inst.Release(again);
        }

        [Fact]
        public void MissingBundlesAreReadyEmptyAndHoldSlotsUntilReleased()
        {
            Bundle("assets/res/test/two.txt.assetbundle", "assets/res/test/two.txt", "two");
            int inUse = (int)typeof(CBundleMgr).GetField("m_BundleInUseCount", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(CBundleMgr.Inst);
            List<WaitForBundleLoad> held = new List<WaitForBundleLoad>();
            for (int i = inUse; i < 52; i++)
            {
                held.Add(CBundleMgr.Inst.Load("assets/res/test/none" + i + ".assetbundle"));
            }
            WaitForBundleLoad last = CBundleMgr.Inst.Load("assets/res/test/two.txt.assetbundle");
            Assert.True(RunUntil(() => held.TrueForAll(h => h.IsReady())));
            Assert.True(held.TrueForAll(h => h.Bundle == null));
            Frames(5);
            Assert.False(last.IsReady());

            held.ForEach(CBundleMgr.Inst.Release);
            Assert.True(RunUntil(last.IsReady));
            Assert.NotNull(last.Bundle);
            CBundleMgr.Inst.Release(last);
        }

        // R2: load a prefab from its bundle, clone it, pool it on Destroy, reuse it, and let the one-second tick expire it.
        [Fact]
        public void LoadedPrefabIsPooledReusedAndExpiredByTheSecondTick()
        {
            Bundle("assets/res/test/box.prefab.assetbundle", "assets/res/test/box.prefab", "{\"name\":\"Box\",\"children\":[{\"name\":\"Lid\"}]}");
            WaitForResourceLoad wait = CResourceMgr.Inst.Load<GameObject>("Test/Box.prefab");
            Assert.True(RunUntil(wait.IsReady));
            CResourceMgr.ModifyMaxPoolSize("Test/Box.prefab", 1);
            GameObject box = CResourceMgr.Inst.Instantiate(wait);
            Assert.NotNull(box.transform.Find("Lid"));
            Assert.NotSame(wait.Resource, box);

            CResourceMgr.Inst.Destroy(box);
            Assert.False(box.activeSelf);
            Assert.Equal("ResourcePool", box.transform.parent.name);
            Assert.Same(box, CResourceMgr.Inst.Instantiate(wait));
            Assert.Null(box.transform.parent);
            CResourceMgr.Inst.Destroy(box);

            ulong until = CTickMgr.Now + 7000;
            Assert.True(RunUntil(() => CTickMgr.Now > until));
            Assert.True(box == null);
            Assert.NotSame(box, CResourceMgr.Inst.Instantiate(wait));
        }

        class Handle : WaitForResourceLoad
        {
            public Handle(string path) : base(path) { }
            public override bool IsReady() { return true; }
        }

        // Strong entries past the cap: important ones stay, then the most recently used.
        [Fact]
        public void CacheTrimKeepsImportantThenMostRecentlyUsed()
        {
            CResourceCache cache = new CResourceCache(2);
            foreach (string p in new[] { "imp", "old", "mid", "new" })
            {
                cache.Add(new Handle(p), true, p == "imp");
                Thread.Sleep(2);
            }
            cache.Fetch("old", true, false);
            cache.TryFree();
            m_Log.Clear();
            cache.DumpInfo();
            int weak = m_Log.FindIndex(l => l.StartsWith("====== weak", StringComparison.Ordinal));
            Assert.Equal(new[] { "====== cache(2) ======", "imp", "old" }, m_Log.GetRange(0, weak).ToArray());
        }

        // R2 + R3: Lua loads a deck scene; its recorders restore their assets and its stage effects load, Lua is asked
        // about the player, and only then is the handle ready.
        [Fact]
        public void LuaLoadedSceneRestoresRefsAndStageEffectsBeforeReady()
        {
            Bundle("assets/res/levels/deck.unity.assetbundle", "assets/res/levels/deck.unity", "scene");
            Bundle("assets/res/test/star.png.assetbundle", "assets/res/test/star.png", "png");
            Bundle("assets/res/test/glow.prefab.assetbundle", "assets/res/test/glow.prefab", "{\"name\":\"Glow\"}");
            Dictionary<string, uint> fxIds = (Dictionary<string, uint>)typeof(CEffectMgr).GetField("m_PathToEffectInfoId", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(CEffectMgr.Inst);
            fxIds["test/glow.prefab"] = 900;
            SpriteRenderer sr = null;
            Action<Scene, LoadSceneMode> build = (scene, mode) =>
            {
                GameObject root = new GameObject("SceneRoot");
                sr = root.AddComponent<SpriteRenderer>();
                CSpriteRendererRef r = root.AddComponent<CSpriteRendererRef>();
                Field(r, "m_SpriteRenderer", sr);
                Field(r, "m_SpritePath", "Test/Star.png");
            };
            SceneManager.sceneLoaded += build;
            try
            {
                LuaEnv env = Lua(@"asked = 0
CS.BRASABEX.Engine.Scene.CoreScene.CreateMainScene('deck', false)
GameSetting_ResPreLoad = { { SceneId = 1, Fxpath = 'test/glow.prefab', Count = 1, LoadType = 1 } }
CS.BRASABEX.Engine.CEffectMgr.DisposeLuaTable()
CS.BRASABEX.Engine.CEffectMgr.RegisterLuaTable()
CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.CMetaSceneHandler_IsMainPlayerReady = function() asked = asked + 1 return true end
scene = CS.BRASABEX.Engine.CResourceMgr.Inst:LoadScene('deck', 1)");
                WaitForSceneLoad scene = env.Global.Get<WaitForSceneLoad>("scene");
                Assert.True(RunUntil(scene.IsReady));
                Assert.NotNull(CEffectMgr.Inst.GetCacheEffectObject("test/glow.prefab"));
                Assert.Equal(1f, scene.Progress);
                Assert.Equal(1, env.Global.Get<int>("asked"));
                Assert.Equal("star", sr.sprite.name);
                Assert.Null(sr.GetComponent<CSpriteRendererRef>());

                // A scene that no bundle holds is not loaded: the deck stays the active scene and the load is logged as failed.
                WaitForSceneLoad missing = Lua("missing = CS.BRASABEX.Engine.CResourceMgr.Inst:LoadScene('nowhere', 1)").Global.Get<WaitForSceneLoad>("missing");
                Assert.True(RunUntil(missing.IsReady));
                Assert.Equal("deck", SceneManager.GetActiveScene().name);
                Assert.Contains(m_Log, l => l.Contains("Load Scene(nowhere) failed"));
            }
            finally
            {
                SceneManager.sceneLoaded -= build;
                CoreScene.DestroyMainScene();
                CEffectMgr.DisposeLuaTable();
                CEffectMgr.Inst.ClearStageEffects(GameStageType.GameDeck);
                fxIds.Remove("test/glow.prefab");
            }
        }

        // R3: a cached prefab's recorders give its image a sprite and its text a font; all but the text recorder are removed.
        [Fact]
        public void LoadedPrefabGetsItsAssetsBackFromItsRecorders()
        {
            Bundle("assets/res/test/star.png.assetbundle", "assets/res/test/star.png", "png");
            Bundle("assets/res/test/round.ttf.assetbundle", "assets/res/test/round.ttf", "ttf");
            GameObject panel = new GameObject("Panel");
            GameObject icon = new GameObject("Icon", typeof(UnityEngine.UI.Image), typeof(CImageRef));
            icon.transform.SetParent(panel.transform, false);
            Field(icon.GetComponent<CImageRef>(), "m_Image", icon.GetComponent<UnityEngine.UI.Image>());
            Field(icon.GetComponent<CImageRef>(), "m_SpritePath", "Test/Star.png");
            GameObject label = new GameObject("Label", typeof(UnityEngine.UI.Text), typeof(CTextRef));
            label.transform.SetParent(panel.transform, false);
            Field(label.GetComponent<CTextRef>(), "m_Text", label.GetComponent<UnityEngine.UI.Text>());
            Field(label.GetComponent<CTextRef>(), "m_FontPath", "Test/Round.ttf");
            AtlasCacheManager.Instance.AddResource("assets/res/test/panel.prefab", panel);

            WaitForResourceLoad wait = CResourceMgr.Inst.Load<GameObject>("Test/Panel.prefab");
            Assert.True(RunUntil(wait.IsReady));
            GameObject clone = CResourceMgr.Inst.Instantiate(wait);
            Frames(1);
            Assert.Equal("star", clone.transform.Find("Icon").GetComponent<UnityEngine.UI.Image>().sprite.name);
            Assert.Null(clone.GetComponentInChildren<CImageRef>());
            Assert.Equal("round", clone.transform.Find("Label").GetComponent<UnityEngine.UI.Text>().font.name);
        }

        // R4
        [Fact]
        public void FrameLoopResumesCoroutineWhenItsWaitIsReady()
        {
            List<string> seen = new List<string>();
            CommonWait wait = new CommonWait();
            CCoroutine co = CCoroutineMgr.Inst.StartCoroutine(Steps(seen, wait));
            Frames(2);
            Assert.Empty(seen);
            wait.Ready = true;
            Frames(1);
            Assert.Equal(new[] { "step0" }, seen);
            Assert.True(co.IsReady());
        }

        [Fact]
        public void CoroutineAndOrWaitsBusyDeferralAndCancel()
        {
            List<string> seen = new List<string>();
            CommonWait a = new CommonWait(), b = new CommonWait(), c = new CommonWait();
            CCoroutineMgr.Inst.StartCoroutine(Steps(seen, a * b, b + c));
            a.Ready = true;
            Frames(1);
            Assert.Empty(seen);
            b.Ready = true;
            Frames(1);
            Assert.Equal(new[] { "step0", "step1" }, seen);

            CPerformanceMgr.Inst.Consume(EPerformanceConsume.BIG);
            CPerformanceMgr.Inst.Consume(EPerformanceConsume.BIG);
            CCoroutine busy = CCoroutineMgr.Inst.StartCoroutine(Steps(seen, new CommonWait { Ready = true }));
            Assert.Equal(2, seen.Count);
            Frames(1);
            Assert.Equal(3, seen.Count);
            Assert.True(busy.IsReady());

            CCoroutine cancelled = CCoroutineMgr.Inst.StartCoroutine(Steps(seen, c));
            CCoroutineMgr.Inst.CancelCoroutine(cancelled);
            c.Ready = true;
            Frames(2);
            Assert.Equal(3, seen.Count);
            Assert.True(cancelled.IsReady());

            // A null wait goes straight on when the coroutine starts, as it does in the frame loop.
            Assert.True(CCoroutineMgr.Inst.StartCoroutine(Steps(seen, null, null)).IsReady());
            Assert.Equal(5, seen.Count);
        }

        // R5
        [Fact]
        public void LuaFrameTicksDelayedAndEndOfFrameCallsRun()
        {
            LuaEnv env = Lua(@"frames, delayed, ended = 0, 0, 0
local T = CS.BRASABEX.Engine.CTickMgr
tick = T.RegisterUpdateTick_lua(function() frames = frames + 1 end, CS.BRASABEX.Engine.ETickType.Loop)
T.RegisterExcuteDelayFrame(function() delayed = frames end, 3)
T.RegisterExcuteOnEndOfFrame(function() ended = ended + 1 end)
dropped = T.RegisterExcuteDelayFrame(function() delayed = -1 end, 2)
T.UnRegisterExcuteDelayFrame(dropped)");
            Frames(5);
            Lua("CS.BRASABEX.Engine.CTickMgr.UnRegisterUpdateTick_lua(tick)");
            Frames(2);
            Assert.Equal(5, env.Global.Get<int>("frames"));
            Assert.Equal(3, env.Global.Get<int>("delayed"));
            Assert.Equal(1, env.Global.Get<int>("ended"));
        }

        [Fact]
        public void LuaTickThatRaisesAnErrorLeavesTheOtherTicksRunning()
        {
            LuaEnv env = Lua(@"frames = 0
local T = CS.BRASABEX.Engine.CTickMgr
bad = T.RegisterUpdateTick_lua(function() error('tick failed') end, CS.BRASABEX.Engine.ETickType.Loop)
tick = T.RegisterUpdateTick_lua(function() frames = frames + 1 end, CS.BRASABEX.Engine.ETickType.Loop)");
            Frames(3);
            Lua("CS.BRASABEX.Engine.CTickMgr.UnRegisterUpdateTick_lua(bad) CS.BRASABEX.Engine.CTickMgr.UnRegisterUpdateTick_lua(tick)");
            Assert.Equal(3, env.Global.Get<int>("frames"));
        }

        [Fact]
        public void TimersFireInDeadlineOrderAcrossTheWheelAndStopWhenCancelled()
        {
            List<string> fired = new List<string>();
            CTickMgr.Register(() => fired.Add("long"), 9000, ETickType.Once);
            CTickMgr.Register(() => fired.Add("mid"), 4200, ETickType.Once);
            CTickMgr.Register(() => fired.Add("short"), 30, ETickType.Once);
            Action stopLoop = CTickMgr.Register(() => fired.Add("loop"), 4000, ETickType.Loop);
            Action cancel = CTickMgr.Register(() => fired.Add("cancelled"), 100, ETickType.Once);
            cancel();
            CTickMgr.OnTick(9001);
            stopLoop();
            Assert.Equal(new[] { "short", "loop", "mid", "loop", "long" }, fired.ToArray());
        }

        // R6
        [Fact]
        public void FactoryReusesRecycledListsCleared()
        {
            List<int> list = CFactoryMgr.Inst.Produce<List<int>>();
            list.Add(7);
            CFactoryMgr.Inst.Recycle(list);
            List<int> again = CFactoryMgr.Inst.Produce<List<int>>();
            Assert.Same(list, again);
            Assert.Empty(again);
        }

        class Product
        {
        }

        class Line : IProductionLine<Product>
        {
            public int Made, Destroyed;
            public Product Create(params object[] args) { Made++; return new Product(); }
            public void Destroy(Product p) { Destroyed++; }
            public void OnRecycle(Product p) { }
            public void OnReuse(Product p, params object[] args) { }
        }

        static readonly Line s_Line = new Line();

        [Fact]
        public void MinMaxShrinkCapsTheBinAndShrinksIdleProductsToMin()
        {
            if (s_Line.Made == 0)
            {
                CFactoryMgr.Inst.RegisterProduct(s_Line, new CFactoryRecycleStrategy(1, 3, 500, 2));
            }
            Assert.Equal(2, s_Line.Made);
            List<Product> out5 = new List<Product>();
            for (int i = 0; i < 5; i++)
            {
                out5.Add(CFactoryMgr.Inst.Produce<Product>());
            }
            Assert.Equal(5, s_Line.Made);
            out5.ForEach(CFactoryMgr.Inst.Recycle);
            Assert.Equal(2, s_Line.Destroyed);
            Frames(10);
            Assert.Equal(2, s_Line.Destroyed);
            Frames(15);
            Assert.Equal(4, s_Line.Destroyed);
        }

        const string CardTex = "assets/res/character/npc/unocard/model/textures/";

        // A card as its prefab holds it: the skinned card_001 mesh with back, front and edge materials.
        static GameObject Card()
        {
            string[] entries = new string[12];
            string[] names = { "custom_card_back_face_3", "red_bg", "skip", "custom_card_empty_back_0", "1", "2" };
            for (int i = 0; i < names.Length; i++)
            {
                entries[2 * i] = CardTex + names[i] + ".png";
                entries[2 * i + 1] = "png";
            }
            Bundle(CardTex + "textures.assetbundle", entries);
            GameObject card = new GameObject("Card");
            CCardRenderObject ro = card.AddComponent<CCardRenderObject>();
            GameObject model = new GameObject("card_001");
            model.transform.SetParent(card.transform, false);
            SkinnedMeshRenderer mesh = model.AddComponent<SkinnedMeshRenderer>();
            mesh.materials = new[] { new Material(Shader.Find("Card/Back")), new Material(Shader.Find("Card/Front")), new Material(Shader.Find("Card/Edge")) };
            Field(ro, "cardMesh", mesh);
            return card;
        }

        // R7
        [Fact]
        public void LuaDressesAndBendsACard()
        {
            GameObject card = Card();
            LuaEnv env = XLuaManager.GetLuaEnv();
            env.Global.Set("card", card);
            Lua(@"local ro = CS.BRASABEX.Engine.CardEffectManager.Unity_GetRenderObject(card, '')
ro:SetCustomCardBack(3)
ro:UpdateMat4Card('red_bg', 'skip')
ro:SetCardBackShader('Card/Gold')
ro:SetCardBackRenderQueue(5)
ro:HandCardMode()
ro:SetInnerBend(40)");
            SkinnedMeshRenderer mesh = card.GetComponentInChildren<SkinnedMeshRenderer>();
            Material[] m = mesh.materials;
            Assert.Equal("custom_card_back_face_3", m[0].GetTexture("_BackGroundTex").name);
            Assert.Equal("Card/Gold", m[0].shader.name);
            Assert.Equal(3005, m[0].renderQueue);
            Assert.Equal("red_bg", m[1].GetTexture("_BackGroundTex").name);
            Assert.Equal("skip", m[1].GetTexture("_DecoTex1").name);
            Assert.Equal(1f, m[2].GetFloat("_BTopMode"));
            Assert.Equal(40f, mesh.GetBlendShapeWeight(0));
            Assert.Equal(0f, mesh.GetBlendShapeWeight(1));
        }

        [Fact]
        public void ActionCardWritesOneOrTwoDigits()
        {
            Card();
            GameObject go = new GameObject("Action");
            CCardActionRenderObject ro = go.AddComponent<CCardActionRenderObject>();
            MeshRenderer back = go.AddComponent<MeshRenderer>();
            back.material = new Material(Shader.Find("Card/Back"));
            Field(ro, "cardBack", back);

            ro.updateMat4Card(12);
            Material m = back.material;
            Assert.Equal("custom_card_empty_back_0", m.GetTexture("_BackGroundTex").name);
            Assert.Equal("2", m.GetTexture("_Num1Tex").name);
            Assert.Equal("1", m.GetTexture("_Num2Tex").name);
            Assert.Equal(new Vector2(-0.2f, 0), m.GetTextureOffset("_Num1Tex"));
            Assert.Equal(new Vector4(1, 1, 0, 0), m.GetVector("_NumUV"));
            ro.updateMat4Card(1);
            Assert.Equal("1", back.material.GetTexture("_Num1Tex").name);
            Assert.Equal(Vector2.zero, back.material.GetTextureOffset("_Num1Tex"));
            Assert.Equal(new Vector4(1, 0, 0, 0), back.material.GetVector("_NumUV"));
        }

        // R8
        [Fact]
        public void LuaBlendTweenBendsTheCardAndCallsBack()
        {
            GameObject card = Card();
            LuaEnv env = XLuaManager.GetLuaEnv();
            env.Global.Set("card", card);
            Lua(@"done = 0
local CE = CS.BRASABEX.Engine.CardEffectManager
CE.Unity_DoTweenLocalBlendSharp(card, 2, 0, 100, 0.3, function() done = done + 1 end)
CE.Unity_DoTweenGlobalBlendSharp(card, 30, 60, 0.2, function() done = done + 1 end)");
            Assert.True(RunUntil(() => env.Global.Get<int>("done") == 2));
            SkinnedMeshRenderer mesh = card.GetComponentInChildren<SkinnedMeshRenderer>();
            Assert.Equal(100f, mesh.GetBlendShapeWeight(2));
            Assert.Equal(30f, mesh.GetBlendShapeWeight(0));
            Assert.Equal(60f, mesh.GetBlendShapeWeight(1));
        }

        [Fact]
        public void SequenceRunsInsertedCallbackAndTweenBeforeItsEnd()
        {
            GameObject card = Card();
            LuaEnv env = XLuaManager.GetLuaEnv();
            env.Global.Set("card", card);
            Lua(@"order = ''
local CE = CS.BRASABEX.Engine.CardEffectManager
local seq = CE.Unity_CreateSequence2(function() order = order .. 'S' end)
local tw = CE.Unity_DoTweenLocalMoveY2(card, 5, 0.2, function() order = order .. 'T' end, false)
CE.Unity_Insert2Sequence(seq, 0.1, tw)
CE.Unity_InsertCallBack2Sequence(seq, 0.05, function() order = order .. 'C' end)
CE.Unity_PlaySequence(seq)");
            Assert.True(RunUntil(() => env.Global.Get<string>("order").Length == 3));
            Assert.Equal("CTS", env.Global.Get<string>("order"));
            Assert.Equal(5f, card.transform.localPosition.y, 3);
        }

        // R10
        [Fact]
        public void LuaCheatChecksSeeProcessesRootFilesEmulatorAndTouches()
        {
            string su = Path.Combine(Application.persistentDataPath, "su");
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(su, "");
            string model = SystemInfo.deviceModel;
            try
            {
                LuaEnv env = Lua(@"local W = CS.WaiGuaUtil
procs = W.FindProgress('" + Process.GetCurrentProcess().ProcessName.ToUpper() + @"')
W.UpdateRootList('[""android:" + su + @""", ""ios:/bin/sh""]')
rooted = W.IsRooted()
W.UpdateRootList('[""android:/bin/sh-missing"", ""ios:/bin/sh""]')
unrooted = W.IsRooted()
clean = W.IsEmulator()");
                Assert.Contains(Process.GetCurrentProcess().ProcessName, env.Global.Get<string>("procs"));
                Assert.True(env.Global.Get<bool>("rooted"));
                Assert.False(env.Global.Get<bool>("unrooted"));
                Assert.False(env.Global.Get<bool>("clean"));
                SystemInfo.deviceModel = "iTools Phone";
                Assert.True(WaiGuaUtil.IsEmulator());

                // Clicks and touches that begin, one frame each, go to the touch history; a moving touch does not.
                Input.mousePosition = new Vector3(401, 402, 0);
                Input.MouseButtonsDown[0] = true;
                Frames(1);
                Input.Touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(403, 404) });
                Input.Touches.Add(new Touch { phase = TouchPhase.Moved, position = new Vector2(405, 406) });
                Frames(1);
                Input.Touches.Clear();
                env.DoString("touches = CS.WaiGuaUtil.GetTouchHistory()");
                string touches = env.Global.Get<string>("touches");
                Assert.Contains("[401,402]", touches);
                Assert.Contains("[403,404]", touches);
                Assert.DoesNotContain("[405,406]", touches);
            }
            finally
            {
                SystemInfo.deviceModel = model;
                WaiGuaUtil.UpdateRootList("[\"android:/system/bin/su\", \"android:/system/xbin/su\"]");
            }
        }

        // R11: an object effect's slot tracer follows the render object's slot every frame.
        [Fact]
        public void SlotTracerFollowsTheRenderObjectSlot()
        {
            CRenderObject ro = CRenderObject.CreateRenderObject(EnumROType.eEffect3D, null, "Hero", 1);
            Transform hand = new GameObject("hand").transform;
            hand.SetParent(ro.transform, false);
            hand.localPosition = new Vector3(1, 2, 3);
            GameObject fxGo = new GameObject("Fx");
            CObjectFX objectFx = fxGo.AddComponent<CObjectFX>();
            GameObject part = new GameObject("Part");
            part.transform.SetParent(fxGo.transform, false);
            CSlotTracer tracer = part.AddComponent<CSlotTracer>();
            tracer.m_Slot = "hand";
            part.AddComponent<CEffect>();
            CFX fx = new CFX { m_FX = objectFx, m_ROList = new[] { ro } };
            ro.RefFX(fx);

            objectFx.Init(fx, ro, CTickMgr.Now);
            Assert.Equal(new Vector3(1, 2, 3), tracer.transform.position);
            hand.localPosition = new Vector3(4, 5, 6);
            Frames(1);
            Assert.Equal(new Vector3(4, 5, 6), tracer.transform.position);
            ro.Destroy();
        }
    }
}
#endif
