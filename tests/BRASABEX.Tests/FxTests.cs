#if START_HOST
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.UI;
using Host;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;
using UnityEngine.UI;
using XLua;
using Xunit;
using static BRASABEX.Tests.StartTests;

namespace BRASABEX.Tests
{
    // Effects run in the launched program: GameMain ticks CTickMgr and CCoroutineMgr, prefabs come from bundles.
    public class FxTests : IDisposable
    {
        static StartSession s_Session;
        const string Part = "{'name':'part','components':['LineRenderer',{'type':'CLinkEffect','fields':{'m_Loop':false,'m_Duration':0.3}}]}";
        static readonly string[][] s_Fx =
        {
            new[] { "Fx/Test/Obj.prefab", "0", "{'name':'obj','components':[{'type':'CObjectFX','fields':{'m_Slot':'hand'}}],'children':[" + Part + "]}" },
            new[] { "fx/test/bullet.prefab", "2", "{'name':'bullet','components':[{'type':'CBulletFX','fields':{'m_DelayDestroy':0.2}}]}" },
            new[] { "fx/test/end.prefab", "3", "{'name':'end','components':['CWorldPositionFX'],'children':[" + Part + "]}" },
            new[] { "fx/test/spark.prefab", "0", "{'name':'spark','components':['CObjectFX'],'children':[{'name':'ps','components':['ParticleSystem','CParticleEffect']}]}" },
            new[] { "fx/test/ui.prefab", "0", "{'name':'ui','children':[{'name':'ps','components':['ParticleSystem','CParticleEffect']}]}" },
            new[] { "fx/ui/prefab/daojishi.prefab", "3", "{'name':'pooled','components':['CWorldPositionFX'],'children':[{'name':'glow','components':['Animator']},{'name':'beam','components':['LineRenderer','CLinkEffect']}]}" },
            new[] { "fx/test/link.prefab", "1", "{'name':'link','components':[{'type':'CLinkFX','fields':{'m_SrcSlot':'hand','m_DestSlot':'hand'}}],'children':[{'name':'beam','components':['LineRenderer',{'type':'CLinkEffect','fields':{'m_Loop':false,'m_Duration':0.3,'m_UVSpeed':{'x':0.5,'y':0}}}]}]}" },
        };

        public FxTests()
        {
            s_Session = StartTests.FreshProcess(s_Session, "fx-tests-");
            string infos = string.Join(",", Array.ConvertAll(s_Fx, f => "{'Path':'" + f[0] + "','Type':" + f[1] + ",'Speed':0}"));
            Bundle("fx/globalfxdata.asset", "{'m_Script':'CGlobalFxInfo','m_FxInfos':[" + infos + "]}");
            foreach (string[] f in s_Fx)
            {
                Bundle(f[0], f[2]);
            }
        }

        public void Dispose()
        {
            CEffectMgr.DisposeLuaTable();
            Application.Quit();
            EngineLoop.Reset();
        }

        static void Bundle(string path, string json)
        {
            string name = "assets/res/" + path.ToLower();
            string file = Path.Combine(Utilities.GetStreamingAssetsPath(), name + ".assetbundle");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.Delete(file);
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open()))
            {
                w.Write(json.Replace('\'', '"'));
            }
        }

        static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                EngineLoop.Tick(1f / 30f);
            }
        }

        // Launches the program; returns its Lua environment once the effect catalogue is in.
        static LuaEnv Launch()
        {
            // CResourceMgr keeps a loaded asset for the process; a catalogue read by an earlier launch is unloaded first.
            WaitForResourceLoad old = CResourceMgr.Inst.Load<CGlobalFxInfo>("Fx/GlobalFxData.asset");
            Assert.True(RunUntil(old.IsReady));
            if (old.Resource is CGlobalFxInfo info && info.m_FxInfos.Count != s_Fx.Length)
            {
                UnityEngine.Object.DestroyImmediate(info, true);
            }
            CResourceMgr.Inst.Release(old);
            FirstScene.Load();
            Assert.True(RunUntil(() => StartSession.Launched && CEffectMgr.Inst.GetEffectInfo(7) != null), s_Session.Report());
            return XLuaManager.GetLuaEnv();
        }

        static CRenderObject Ro(string name, Vector3 pos)
        {
            CRenderObject ro = CRenderObject.CreateRenderObject(EnumROType.eEffect3D, null, name, 1);
            ro.transform.position = pos;
            GameObject hand = new GameObject("hand");
            hand.transform.SetParent(ro.transform, false);
            hand.transform.localPosition = new Vector3(0, 2, 0);
            return ro;
        }

        [Fact]
        public void E1_LaunchLoadsEffectCatalogue()
        {
            Launch();
            Assert.True(CEffectMgr.Inst.WorldFxRoot != null);
            Assert.Equal(1u, CEffectMgr.Inst.GetEffectInfoId("fx/test/obj.prefab"));
            Assert.Equal(6u, CEffectMgr.Inst.GetEffectInfoId("FX/UI/prefab/DaoJiShi.prefab"));
            Assert.Equal(EnumFXType.Bullet, CEffectMgr.Inst.GetEffectInfo(2).FxType);
            Assert.Equal(30f, CEffectMgr.Inst.GetEffectInfoByPath("fx/test/end.prefab").Speed);
            Assert.Equal(0u, CEffectMgr.Inst.GetEffectInfoId("fx/test/none.prefab"));
        }

        [Fact]
        public void E2_ObjectFxFromLuaFollowsSlotAndEndsWithLongestPart()
        {
            LuaEnv env = Launch();
            CRenderObject ro = Ro("card", new Vector3(5, 0, 0));
            env.Global.Set("ro", ro);
            env.DoString("fx = CS.BRASABEX.Engine.CEffectMgr.Inst:AddObjectFXByPath('fx/test/obj.prefab', ro, 0, 1, 1, -1)");
            IFX fx = env.Global.Get<IFX>("fx");
            Assert.True(RunUntil(() => fx.gameObject != null));
            Assert.Same(ro.transform, fx.gameObject.transform.parent);
            Assert.Equal(new Vector3(5, 2, 0), fx.gameObject.transform.position);
            Assert.Equal(LayerDefine.Effect_3D, fx.gameObject.layer);
            Assert.True(ro.IsFXExists(1));
            Frames(8);
            Assert.True(fx.gameObject != null);
            Frames(3);
            Assert.True(fx.gameObject == null);
            Assert.False(ro.IsFXExists(1));
        }

        // R9: Lua's client objects are found by id and type; a culled object's one-shot effect drops at once.
        [Fact]
        public void R9_ClientObjectsFromLuaRegisterCullEffectsAndDestroyTogether()
        {
            LuaEnv env = Launch();
            // The game scene's client root.
            GameObject world = new GameObject("World");
            GameObject rootGo = new GameObject("ClientRoot");
            rootGo.transform.SetParent(world.transform, false);
            new GameObject("TempObj").transform.SetParent(rootGo.transform, false);
            GameObject ar = new GameObject("AR");
            ar.transform.SetParent(world.transform, false);
            new GameObject("WorldRoot").transform.SetParent(ar.transform, false);
            rootGo.AddComponent<CClientObjectRoot>();
            Frames(1);
            Assert.Same(ar.transform.Find("WorldRoot"), ARKitManager.Instance.GetARWorldRootTransform());

            env.DoString(@"local E = CS.BRASABEX.Engine
shown = E.CClientObject(801, E.CPos(1, 2))
culled = E.CClientObject(802, E.CPos(3, 4))
culled:SetCullModelMask(1)
found = E.CEngineObjectMgr.Inst:GetObject(802)
shownFx = E.CEffectMgr.Inst:AddObjectFXByPath('fx/test/obj.prefab', shown.RenderObject, 0, 1, 1, -1)
culledFx = E.CEffectMgr.Inst:AddObjectFXByPath('fx/test/obj.prefab', culled.RenderObject, 0, 1, 1, -1)");
            CClientObject shown = env.Global.Get<CClientObject>("shown");
            CClientObject culled = env.Global.Get<CClientObject>("culled");
            Assert.Same(culled, env.Global.Get<CClientObject>("found"));
            Assert.Same(shown, CEngineObjectMgr.Inst.GetObject<CClientObject>(801));
            CRenderObject ro = shown.RenderObject;
            Assert.Same(CClientObjectRoot.Inst.TempObjRoot, ro.transform.parent);
            IFX shownFx = env.Global.Get<IFX>("shownFx");
            Assert.True(RunUntil(() => shownFx.gameObject != null));
            Assert.Same(ro.transform, shownFx.gameObject.transform.parent);
            Assert.True(env.Global.Get<IFX>("culledFx").gameObject == null);
            Assert.False(culled.RenderObject.IsFXExists(1));

            env.DoString("CS.BRASABEX.Engine.CEngineObjectMgr.Inst:DestroyAllObjects()");
            Frames(1);
            Assert.Empty(CEngineObjectMgr.Inst.GetAllObjects());
            Assert.True(ro == null);
            Assert.True(shownFx.gameObject == null);
        }

        [Fact]
        public void E2_BulletArrivesAndLeavesOneEndEffectWhereItStandsUntilItsDelayEnds()
        {
            Launch();
            CRenderObject src = Ro("src", Vector3.zero), dest = Ro("dest", new Vector3(3, 0, 0));
            IFX fx = CEffectMgr.Inst.AddBulletFXByPath("fx/test/bullet.prefab", "fx/test/end.prefab", src, dest, 30, 0);
            HashSet<CWorldPositionFX> ends = new HashSet<CWorldPositionFX>();
            Assert.True(RunUntil(() => fx.gameObject != null));
            Assert.True(RunUntil(() =>
            {
                ends.UnionWith(UnityEngine.Object.FindObjectsOfType<CWorldPositionFX>());
                return fx.gameObject == null;
            }, sleepMs: 20));
            Assert.Equal(new Vector3(3, 0, 0), Assert.Single(ends).transform.position);
            Assert.False(src.IsFXExists(2) || dest.IsFXExists(2));
        }

        [Fact]
        public void E2_ArcByPathRisesAndGameObjectFxTurnsByDir()
        {
            Launch();
            CRenderObject src = Ro("src", Vector3.zero);
            IFX arc = CEffectMgr.Inst.AddBulletPosFXByPath("fx/test/bullet.prefab", null, src, 4, 0, 10, 0.3f, 0, 1, -1, 1);
            float top = 0;
            Assert.True(RunUntil(() => arc.gameObject != null));
            Assert.True(RunUntil(() => arc.gameObject == null || (top = Mathf.Max(top, arc.gameObject.transform.position.y)) < 0, sleepMs: 30));
            Assert.True(top > 0.3f, "top " + top);

            IFX fx = CEffectMgr.Inst.AddGameObjectFXByPath("fx/test/spark.prefab", src.gameObject, 1, 0, 0, 90, 2);
            Assert.True(RunUntil(() => fx.gameObject != null));
            Assert.Equal(90f, fx.gameObject.transform.localEulerAngles.y, 3);
            Assert.Equal(Vector3.one * 2, fx.gameObject.transform.localScale);
            Assert.Equal(Vector3.one, fx.gameObject.transform.Find("ps").localScale);
        }

        [Fact]
        public void E2_LinkFollowsBothSlotsAndEndsAfterItsDuration()
        {
            Launch();
            WaitForResourceLoad prefab = CResourceMgr.Inst.Load<GameObject>("fx/test/link.prefab");
            Assert.True(RunUntil(prefab.IsReady));
            ((GameObject)prefab.Resource).GetComponentInChildren<LineRenderer>(true).sharedMaterial = new Material(Shader.Find("Particles/Additive"));
            CRenderObject src = Ro("src", Vector3.zero), dest = Ro("dest", new Vector3(3, 0, 0));
            IFX fx = CEffectMgr.Inst.AddLinkFXByPath("fx/test/link.prefab", src, dest, 0, 2);
            Assert.True(RunUntil(() => fx.gameObject != null));
            LineRenderer line = fx.gameObject.GetComponentInChildren<LineRenderer>();
            Assert.Equal(new Vector3(3, 2, 0), line.GetPosition(1));
            dest.transform.position = new Vector3(0, 0, 5);
            Frames(2);
            Assert.Equal(new Vector3(0, 2, 0), line.GetPosition(0));
            Assert.Equal(new Vector3(0, 2, 5), line.GetPosition(1));
            Assert.True(line.material.mainTextureOffset.x >= 2f);
            Frames(8);
            Assert.True(fx.gameObject == null);
            Assert.False(src.IsFXExists(7) || dest.IsFXExists(7));
        }

        [Fact]
        public void E3_UIFxFromLuaUsesStageCopyAndGivesItBack()
        {
            LuaEnv env = Launch();
            GameObject panel = new GameObject("panel", typeof(RectTransform));
            env.Global.Set("panel", panel);
            env.DoString(@"GameSetting_ResPreLoad = { { SceneId = 0, Fxpath = 'fx/test/ui.prefab', Count = 1, LoadType = 1 } }
                CS.BRASABEX.Engine.CEffectMgr.RegisterLuaTable()");
            Assert.True(RunUntil(CCoroutineMgr.Inst.StartCoroutine(CEffectMgr.Inst.LoadStageEffects(GameStageType.GameHall)).IsReady));
            Transform copy = CEffectMgr.Inst.WorldFxRoot.transform.Find("ui(Clone)");
            Assert.False(copy.gameObject.activeSelf);

            env.DoString(@"local M = CS.BRASABEX.Engine.CEffectMgr.Inst
                fx = M:AddUIFXByPath('fx/test/ui.prefab', panel, true, 0, 500)
                again = M:AddUIFXByPath('fx/test/ui.prefab', panel, true)");
            Assert.Null(env.Global.Get<IFX>("again"));
            Assert.Same(panel.transform, copy.parent);
            Assert.True(copy.gameObject.activeSelf);
            Assert.Equal(LayerDefine.UIFX, copy.Find("ps").gameObject.layer);
            Frames(20);
            Assert.Same(CEffectMgr.Inst.WorldFxRoot.transform, copy.parent);
            Assert.False(copy.gameObject.activeSelf);
            Assert.Null(panel.GetComponent<CUIFx>());

            IFX two = CEffectMgr.Inst.AddUIFXByPath2("fx/test/ui.prefab", panel);
            IFX three = CEffectMgr.Inst.AddUIFXByPath3("fx/test/ui.prefab", panel, new Vector3(0, 0, 45), 0);
            Assert.True(RunUntil(() => panel.transform.childCount == 2));
            Assert.Same(panel.transform, copy.parent);
            Assert.Equal(45f, copy.localEulerAngles.z, 3);
            CEffectMgr.Inst.ClearUIFX(panel);
            Frames(1);
            Assert.Equal(0, panel.transform.childCount);
            CEffectMgr.Inst.ClearStageEffects(GameStageType.GameHall);
        }

        [Fact]
        public void E4_HandleHidesChildrenAndGoesBackToLuaConfiguredPool()
        {
            LuaEnv env = Launch();
            env.DoString("GameSetting_ResPreLoad = { { Fxpath = 'fx/ui/prefab/daojishi.prefab' } }\nCS.EffectPoolManager.Instance:InitializePoolData()");
            IFX fx = CEffectMgr.Inst.AddWorldAbsPosistionFXByPath("fx/ui/prefab/daojishi.prefab", 1, 2, 3, 0, 0, 0, 1);
            CEffectMgr.Inst.ChangeIFxChildActive(fx, "glow", false, true);
            Assert.True(RunUntil(() => fx.gameObject != null));
            GameObject go = fx.gameObject;
            Assert.Equal(new Vector3(1, 2, 3), go.transform.position);
            Assert.False(go.transform.Find("glow").gameObject.activeSelf);
            Assert.NotNull(go.GetComponentInChildren<AutoRestartAnimator>(true));
            Assert.True(go.GetComponentInChildren<Animator>(true).keepAnimatorControllerStateOnDisable);
            fx.Visible = false;
            Assert.False(go.activeSelf);

            fx.Destroy();
            Assert.Same(CEffectMgr.Inst.WorldFxRoot.transform, go.transform.parent);
            Assert.True(EffectPoolManager.Instance.IsInstanceInCachePool(go));
            IFX again = CEffectMgr.Inst.AddWorldAbsPosistionFXByPath("fx/ui/prefab/daojishi.prefab", 0, 0, 0, 0, 0, 0, 1);
            Assert.True(RunUntil(() => again.gameObject != null));
            Assert.Same(go, again.gameObject);
            Assert.True(go.activeSelf);
            again.Destroy();

            // An effect outside the pool is destroyed: at the end of the frame its last parent no longer lists it.
            IFX end = CEffectMgr.Inst.AddWorldAbsPosistionFXByPath("fx/test/end.prefab", 0, 0, 0, 0, 0, 0, 1);
            Assert.True(RunUntil(() => end.gameObject != null));
            GameObject endGo = end.gameObject;
            end.Destroy();
            Transform parent = endGo.transform.parent;
            int children = parent.childCount;
            Frames(1);
            Assert.True(endGo == null);
            Assert.Equal(children - 1, parent.childCount);
        }

        [Fact]
        public void E5_PartsFollowSpeedScaleAndQualityFollowsFpsLevel()
        {
            Launch();
            CRenderObject ro = Ro("card", Vector3.zero);
            CParticleEffect.ParticleEffectShrinkThreshold = 0;
            CParticleEffect.ParticleQuality = EParticleQuality.Normal;
            try
            {
                IFX a = CEffectMgr.Inst.AddObjectFXByPath("fx/test/spark.prefab", ro, 0, 2, 3);
                Assert.True(RunUntil(() => a.gameObject != null));
                ParticleSystem ps = a.gameObject.GetComponentInChildren<ParticleSystem>();
                Assert.Equal(3f, ps.main.simulationSpeed);
                Assert.Equal(Vector3.one * 2, ps.transform.localScale);
                Assert.Equal(6f, ps.emission.rateOverTimeMultiplier, 3);

                Assert.True(RunUntil(() => CPerformanceMgr.Inst.FPSLevel == EnumFPSLevel.VERY_LOW, dt: 0.5f));
                IFX b = CEffectMgr.Inst.AddObjectFXByPath("fx/test/spark.prefab", ro, 0, 1, 1);
                Assert.True(RunUntil(() => b.gameObject != null));
                Assert.Equal(2.35f, b.gameObject.GetComponentInChildren<ParticleSystem>().emission.rateOverTimeMultiplier, 3);
                a.Destroy();
                b.Destroy();
            }
            finally
            {
                CParticleEffect.ParticleEffectShrinkThreshold = 150;
                CParticleEffect.ParticleQuality = EParticleQuality.Good;
                RunUntil(() => CPerformanceMgr.Inst.FPSLevel == EnumFPSLevel.HIGH);
            }
        }

        static T Asset<T>(params object[] fields) where T : ScriptableObject
        {
            T a = ScriptableObject.CreateInstance<T>();
            for (int i = 0; i < fields.Length; i += 2)
            {
                object v = fields[i + 1];
                FieldInfo f = typeof(T).GetField((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                f.SetValue(a, v is string && f.FieldType != typeof(string) ? (object)new ExposedReference<GameObject> { exposedName = (string)v } : v);
            }
            return a;
        }

        [Fact]
        public void E6_TimelineSpawnsUIFxMovesObjectAndCallsBackAtEnd()
        {
            Launch();
            GameObject root = new GameObject("timeline");
            foreach (string n in new[] { "fx", "a", "b", "m" })
            {
                new GameObject(n, typeof(RectTransform)).transform.SetParent(root.transform, false);
            }
            Transform fxNode = root.transform.Find("fx"), mover = root.transform.Find("m");
            root.transform.Find("b").localPosition = new Vector3(3, 0, 0);
            TimelineAsset tl = ScriptableObject.CreateInstance<TimelineAsset>();
            tl.CreateTrack<PlayableTrack>("fx").CreateDefaultClip().asset = Asset<ParticlePlayAsset>("m_FromObject", "fx", "m_path", "fx/test/ui.prefab");
            tl.CreateTrack<PlayableTrack>("move").CreateDefaultClip().asset = Asset<TranMoveAsset>("m_FromObject", "a", "m_ToObject", "b", "m_MyObject", "m",
                "m_MoveCurve", AnimationCurve.Linear(0, 0, 1, 1), "m_Duration", 1f);
            Type refType = typeof(TimelineScriptObject).GetNestedType("ExposedRef", BindingFlags.NonPublic);
            Array refs = Array.CreateInstance(refType, 4);
            for (int i = 0; i < 4; i++)
            {
                object r = Activator.CreateInstance(refType, true);
                string n = root.transform.GetChild(i).name;
                refType.GetField("Name").SetValue(r, (PropertyName)n);
                refType.GetField("NodePath").SetValue(r, n);
                refs.SetValue(r, i);
            }
            TimelineScriptObject tso = Asset<TimelineScriptObject>("m_Playable", tl, "m_WrapMode", DirectorWrapMode.None, "m_ExpLst", refs,
                "m_ObjLst", Array.CreateInstance(typeof(TimelineScriptObject).GetNestedType("Refs", BindingFlags.NonPublic), 0));

            int ended = 0;
            root.AddComponent<PlayableDirectorListener>().Restore(tso, () => ended++);
            Assert.True(RunUntil(() => fxNode.childCount == 1));
            Assert.NotNull(fxNode.GetComponent<CUIFx>());
            GameObject spawned = fxNode.GetChild(0).gameObject;
            Assert.True(spawned.GetComponentInChildren<ParticleSystem>().isPlaying);
            Frames(14 - Mathf.RoundToInt((float)root.GetComponent<PlayableDirector>().time * 30));
            Assert.InRange(mover.localPosition.x, 1.2f, 1.8f);
            Assert.True(RunUntil(() => ended > 0));
            Frames(40);
            Assert.Equal(1, ended);
            Assert.Equal(new Vector3(3, 0, 0), mover.localPosition);
            Assert.True(spawned == null);
        }

        [Fact]
        public void E7_LuaAnimatorEndAndNamedEventsCallBack()
        {
            LuaEnv env = Launch();
            GameObject go = new GameObject("anim");
            Animator animator = go.AddComponent<Animator>();
            AnimationClip clip = new AnimationClip { name = "open", length = 0.5f };
            clip.AddEvent(new AnimationEvent { time = 0.2f, functionName = "OnAnimatorEvent", stringParameter = "hit" });
            animator.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { clip } };
            env.Global.Set("go", go);
            env.DoString(@"ends, hits = 0, 0
                local U = CS.BRASABEX.UI.UIManager
                U.Unity_AddAnimatorEndEvent(go, 'open', function() ends = ends + 1 end)
                U.Unity_AddAnimatorEndEvent(go, 'open', function() ends = ends + 10 end)
                U.Unity_RegAnimatorEventEvent(go, 'hit', function() hits = hits + 1 end)");
            animator.Play("open");
            Frames(9);
            Assert.Equal(1, env.Global.Get<int>("hits"));
            Assert.Equal(0, env.Global.Get<int>("ends"));
            Frames(9);
            Assert.Equal(10, env.Global.Get<int>("ends"));
            env.DoString("CS.BRASABEX.UI.UIManager.Unity_ClearAnimatorEvents(go)");
            Assert.Null(animator.runtimeAnimatorController);
        }

        static T UI<T>(string name, Transform parent) where T : Component
        {
            GameObject go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent, false);
            return go.AddComponent<T>();
        }

        [Fact]
        public void E8_OutlineOptEnlargesOutlineCopyAndShadowMarksItsHalf()
        {
            EngineLoop.Reset();
            Canvas canvas = new GameObject("canvas", typeof(RectTransform)).AddComponent<Canvas>();
            Image img = UI<Image>("img", canvas.transform);
            img.rectTransform.sizeDelta = new Vector2(100, 20);
            OutlineOpt outline = img.gameObject.AddComponent<OutlineOpt>();
            outline.OutlineWidth = 2;
            outline.effectColor = Color.red;
            OutlineOptShadow marker = img.gameObject.AddComponent<OutlineOptShadow>();
            marker.effectDistance = new Vector2(1, -1);
            marker.effectColor = Color.black;
            Frames(1);
            Assert.Equal(AdditionalCanvasShaderChannels.TexCoord1 | AdditionalCanvasShaderChannels.TexCoord2 | AdditionalCanvasShaderChannels.TexCoord3,
                canvas.additionalShaderChannels & (AdditionalCanvasShaderChannels.TexCoord1 | AdditionalCanvasShaderChannels.TexCoord2 | AdditionalCanvasShaderChannels.TexCoord3));
            List<UIVertex> v = new List<UIVertex>();
            img.canvasRenderer.GetMesh(v, new List<int>());
            Assert.Equal(24, v.Count);
            for (int i = 0; i < 24; i++)
            {
                bool shadow = i < 12, copy = i % 12 < 6;
                Assert.Equal(shadow ? 1f : 0f, v[i].uv3.y);
                Assert.Equal(copy ? 1f : 0f, v[i].uv3.x);
                Assert.Equal(copy ? 52f : 50f, Mathf.Abs(v[i].position.x - (shadow ? 1 : 0)));
                Assert.Equal(!shadow && copy ? (Color32)Color.red : (Color32)(shadow ? Color.black : Color.white), v[i].color);
            }
        }

        [Fact]
        public void E8_TextAlphaFollowerKeepsOutlinesApartFromShadows()
        {
            EngineLoop.Reset();
            CanvasGroup group = new GameObject("group", typeof(RectTransform)).AddComponent<CanvasGroup>();
            Text text = UI<Text>("text", group.transform);
            text.gameObject.AddComponent<Outline>().effectColor = Color.white;
            text.gameObject.AddComponent<Shadow>().effectColor = new Color(0, 0, 0, 0.5f);
            text.gameObject.AddComponent<UGUIAnimatorHelper4Text>().ParentCanvasGroup = group;
            group.alpha = 0.75f;
            Frames(1);
            Assert.Equal(0.5f, text.GetComponent<Outline>().effectColor.a, 3);
            Assert.Equal(0.25f, text.GetComponents<Shadow>()[1].effectColor.a, 3);
        }

        [Fact]
        public void E9_ParticleMaskClipsToMaskOnScrollAndScratchPoolLends()
        {
            EngineLoop.Reset();
            ScrollRect sr = UI<ScrollRect>("list", null);
            RectMask2D mask = UI<RectMask2D>("viewport", sr.transform);
            mask.rectTransform.sizeDelta = new Vector2(100, 50);
            GameObject holder = new GameObject("fx", typeof(RectTransform));
            holder.SetActive(false);
            holder.transform.SetParent(sr.transform, false);
            GameObject ps = new GameObject("ps", typeof(ParticleSystem), typeof(ParticleSystemRenderer));
            ps.transform.SetParent(holder.transform, false);
            ps.GetComponent<Renderer>().sharedMaterial = new Material(Shader.Find("Particles/Additive"));
            holder.AddComponent<ParticleMask>().mask = mask;
            holder.SetActive(true);
            Frames(1);
            Material mat = ps.GetComponent<Renderer>().material;
            Assert.Equal(new Vector4(-50, -25, 50, 25), mat.GetVector("_ClipRect"));
            Assert.Equal(1f, mat.GetFloat("_UseClipRect"));
            mask.rectTransform.anchoredPosition = new Vector2(10, 0);
            sr.onValueChanged.Invoke(Vector2.zero);
            Assert.Equal(new Vector4(-40, -25, 60, 25), mat.GetVector("_ClipRect"));

            GameObject poolGo = new GameObject("pool");
            poolGo.SetActive(false);
            ScratchMaskPool pool = poolGo.AddComponent<ScratchMaskPool>();
            pool.m_ScratchMaskGo = new GameObject("scratch");
            poolGo.SetActive(true);
            Frames(1);
            Assert.Equal(100, poolGo.transform.childCount);
            GameObject lent = pool.GetNextAvailableObject(true);
            Assert.True(lent.activeSelf);
            Assert.Equal(new Vector3(200, 200, 1), lent.transform.localScale);
            lent.transform.SetParent(null);
            pool.ReturnObjectToPool(lent);
            Assert.False(lent.activeSelf);
            Assert.Same(poolGo.transform, lent.transform.parent);
        }

        [Fact]
        public void E10_LuaRollProgressDrivesSkyFogAndLights()
        {
            LuaEnv env = Launch();
            GameObject scene = new GameObject("scene");
            RollSceneControl roll = new GameObject("roll").AddComponent<RollSceneControl>();
            roll.transform.SetParent(scene.transform);
            roll.autoRoll = false;
            GameObject skyGo = new GameObject("sky", typeof(MeshRenderer));
            skyGo.SetActive(false);
            skyGo.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Skybox/Roll"));
            RollSceneSkyBox sky = skyGo.AddComponent<RollSceneSkyBox>();
            sky.m_RollControl = roll;
            sky.fogSettings1 = new[] { 10f, 20f };
            sky.fogSettings2 = new[] { 30f, 40f };
            sky.fogSettings3 = new[] { 50f, 60f };
            skyGo.SetActive(true);
            env.Global.Set("scene", scene);
            env.DoString("CS.BRASABEX.UI.UIManager.Unity_GetUGUIRollSceneControl(scene, 'roll'):SetRollProgress(0.75)");
            Frames(1);
            Material mat = skyGo.GetComponent<MeshRenderer>().material;
            Assert.Equal(new Vector2(1, 0.5f), new Vector2(mat.GetFloat("_Lerp1"), mat.GetFloat("_Lerp2")));
            Assert.Equal(new Color(0, 0.5f, 0.5f, 1), RenderSettings.fogColor);
            Assert.Equal(new Vector2(40, 50), new Vector2(RenderSettings.fogStartDistance, RenderSettings.fogEndDistance));

            PointLightMgr points = new GameObject("points").AddComponent<PointLightMgr>();
            points.pointCol = Color.blue;
            points.pointTrigger = 0.5f;
            PointLight p1 = new GameObject("p1").AddComponent<PointLight>();
            p1.transform.SetParent(points.transform);
            p1.transform.position = Vector3.one;
            Material wall = new Material(Shader.Find("Standard"));
            DiffuseLightGroup group = new GameObject("g").AddComponent<DiffuseLightGroup>();
            group.mats.Add(wall);
            DiffuseLightMgr diffuse = group.gameObject.AddComponent<DiffuseLightMgr>();
            diffuse.lights.Add(group);
            Frames(1);
            points.UpdatePointLight(0.2f);
            Assert.Equal(1, Shader.GetGlobalInt("_Points_Num"));
            points.UpdatePointLight(0.9f);
            Assert.Equal(Color.blue, Shader.GetGlobalColor("_PointColor"));
            diffuse.UpdateDiffuseLight(0.73f);
            Assert.Equal(0.5f, wall.GetColor("_Color").g, 3);
        }

        [Fact]
        public void E11_TextPopsInThenScalesAndBackgroundLoops()
        {
            EngineLoop.Reset();
            Text text = UI<Text>("text", null);
            text.gameObject.SetActive(false);
            text.gameObject.AddComponent<Outline>();
            TextSizeAnim pop = text.gameObject.AddComponent<TextSizeAnim>();
            pop.FirstCurve = AnimationCurve.Linear(0, 0, 1, 1);
            pop.SecondCurve = AnimationCurve.Linear(0, 0, 1, 1);
            text.gameObject.SetActive(true);
            Frames(15);
            Assert.InRange(text.fontSize, 48, 52);
            Assert.Equal(new Vector2(4, 4), text.GetComponent<Outline>().effectDistance);
            Frames(30);
            Assert.Equal(100, text.fontSize);
            Assert.InRange(text.transform.localScale.x, 0.45f, 0.55f);

            RectTransform a = UI<RectTransform>("a", null), b = UI<RectTransform>("b", null);
            b.anchoredPosition3D = new Vector3(10, 0, 0);
            InfinityMove move = new GameObject("bg").AddComponent<InfinityMove>();
            move.part1 = a;
            move.part2 = b;
            move.moveFactor = 1;
            move.moveMaxDis = 3.5f;
            move.startPoint = new Vector3(-5, 0, 0);
            Frames(4);
            Assert.Equal(new Vector3(-4, 0, 0), a.anchoredPosition3D);
            Assert.Equal(new Vector3(14, 0, 0), b.anchoredPosition3D);
        }
    }
}
#endif
