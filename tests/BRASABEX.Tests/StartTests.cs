#if START_HOST
// Needs the host project (scene, start data, servers) referenced and START_HOST defined by the test project.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.Game;
using BRASABEX.UI;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine, the Lua environment and the program's singletons are one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRASABEX.Tests
{
    public class StartTests : IDisposable
    {
        static StartSession s_Session;
        readonly List<string> m_Log = new List<string>();

        public StartTests()
        {
            s_Session = StartTests.FreshProcess(s_Session, "start-tests-");
            Application.logMessageReceived += Logged;
        }

        // Lays the program out as a fresh process would find it: the session's paths, no saved data, no launch yet.
        public static StartSession FreshProcess(StartSession session, string prefix)
        {
            AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);
            if (session == null)
            {
                session = new StartSession(Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N")), true, null);
            }
            session.Apply();
            if (Directory.Exists(Application.persistentDataPath))
            {
                Directory.Delete(Application.persistentDataPath, true);
            }
            EngineLoop.Reset();
            Launcher.Inst.Status = EnumLauncherStatus.None;
            Launcher.Inst.Result = EnumLauncherResult.None;
            typeof(CAppClient).GetProperty("Inst").SetValue(null, null);
            return session;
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

        // 30 frames per game second; web requests finish in real time, so frames run until the condition holds.
        // Every test class runs its frames through this.
        internal static bool RunUntil(Func<bool> done, Action eachFrame = null, int sleepMs = 1, float dt = 1f / 30f)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > 8 || EngineLoop.QuitRequested)
                {
                    return false;
                }
                EngineLoop.Tick(dt);
                if (eachFrame != null)
                {
                    eachFrame();
                }
                Thread.Sleep(sleepMs);
            }
            return true;
        }

        [Fact]
        public void SplashFadesLogoLoadsFontAndStartsLaunch()
        {
            int requests = s_Session.Patch.Requests;
            GameObject root = FirstScene.Load();
            RawImage logo = root.transform.Find("Logo").GetComponent<RawImage>();
            Text message = root.transform.Find(FirstScene.PatchWndName + "/PatchMessage").GetComponent<Text>();
            Assert.Equal(1, PlayerPrefs.GetInt("activated", 0));
            Assert.NotEqual(0u, PatchMgr.Inst.StartActivateTime);
            Assert.True(logo.gameObject.activeSelf);

            float lowest = 1f;
            Assert.True(RunUntil(() => s_Session.Patch.Requests > requests, () => lowest = Mathf.Min(lowest, logo.color.a)));
            Assert.True(lowest < 0.1f);
            Assert.False(logo.gameObject.activeSelf);
            Assert.True(message.gameObject.activeInHierarchy);
            Assert.Equal("arial", message.font.name);
            Assert.True(PlayFabLoginManager.Inst.IsInited());
            Assert.False(string.IsNullOrEmpty(CAppClient.LoadUUIDFromLocal()));
            Assert.Equal(30, Application.targetFrameRate);
        }

        [Fact]
        public void LauncherLoadsBundlesAndGameMainReportsSuccess()
        {
            GameObject root = FirstScene.Load();
            List<EnumLauncherStatus> seen = new List<EnumLauncherStatus>();
            Assert.True(RunUntil(() => Launcher.Inst.Status == EnumLauncherStatus.Done, () =>
            {
                if (seen.Count == 0 || seen[seen.Count - 1] != Launcher.Inst.Status)
                {
                    seen.Add(Launcher.Inst.Status);
                }
            }));
            Assert.True(StartSession.Launched, s_Session.Report());
            EngineLoop.Tick(1f / 30f);

            Assert.Equal(new[] { EnumLauncherStatus.LoadGameLauncher, EnumLauncherStatus.LoadCommon, EnumLauncherStatus.LoadMain, EnumLauncherStatus.PreloadResource, EnumLauncherStatus.Done },
                seen.FindAll(s => s != EnumLauncherStatus.None).ToArray());
            Assert.Contains(m_Log, l => l.StartsWith("load game success", StringComparison.Ordinal));
            Assert.Equal(EnumPatchResult.Succeeded, PatchMgr.Inst.Result);
            Assert.True(root == null);
            Assert.Null(GameObject.Find("GameLauncher(Clone)"));
            Assert.NotNull(GameObject.Find("EventSystem"));
            Assert.NotNull(GameMain.Inst);
            Assert.NotNull(UIManager.instance);
            Assert.NotNull(XLuaManager.GetLuaEnv().Global.Get<XLua.LuaFunction>("ShowSimpleMessageFromCSharp"));
        }

        [Fact]
        public void AppClientTicksEveryFrameAndKeepsItsData()
        {
            FirstScene.Load();
            Assert.True(RunUntil(() => Launcher.Inst.Status == EnumLauncherStatus.Done));
            Assert.True(StartSession.Launched, s_Session.Report());
            Assert.True(CAppClient.IsRunning);
            Assert.NotEqual(0u, CAppClient.Inst.GetLocalData().InstallTime);
            string uuid = CAppClient.LoadUUIDFromLocal();
            Assert.False(string.IsNullOrEmpty(uuid));

            XLuaManager.GetLuaEnv().DoString("ticks = 0\nCS.BRASABEX.Engine.CTickMgr.RegisterTick_lua(function() ticks = ticks + 1 end, 100)");
            ulong before = CTickMgr.Now;
            for (int i = 0; i < 30; i++)
            {
                EngineLoop.Tick(1f / 30f);
            }
            Assert.Equal(30u * 33u, (uint)(CTickMgr.Now - before));
            Assert.InRange(XLuaManager.GetLuaEnv().Global.Get<int>("ticks"), 9, 10);

            LocalData saved = Newtonsoft.Json.JsonConvert.DeserializeObject<LocalData>(PlayerPrefs.GetString("UserLocalData"));
            Assert.Equal(CAppClient.Inst.GetLocalData().InstallTime, saved.InstallTime);

            // The analytics POST from Lua arrives at the local server with its body.
            List<string> served = new List<string>();
            s_Session.Patch.Log = l => { lock (served) { served.Add(l); } };
            XLuaManager.GetLuaEnv().DoString("CS.BRASABEX.Engine.CAppClient.SentDRPFLogInfo('login', '{\"role\":\"9\"}')");
            Assert.True(RunUntil(() => { lock (served) { return served.Contains("[PatchServer] POST /analytics 200 {\"role\":\"9\"}"); } }));
            s_Session.Patch.Log = null;
            EngineLoop.Reset();
            Assert.Equal(uuid, CAppClient.LoadUUIDFromLocal());
        }
    }
}
#endif
