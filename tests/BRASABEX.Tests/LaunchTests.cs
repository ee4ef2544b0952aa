#if START_HOST
// The launch and patch jobs run from the first scene through the frame loop, against the start's patch server.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Amazon.S3;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using Host;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Xunit;
using static BRASABEX.Tests.StartTests;

namespace BRASABEX.Tests
{
    public class LaunchTests : IDisposable
    {
        const string JavaUtility = "com.zenvalor.tools.Utility";
        static StartSession s_Session;
        readonly List<string> m_Log = new List<string>();
        readonly Dictionary<string, byte[]> m_Served = new Dictionary<string, byte[]>();
        readonly List<string> m_Answers = new List<string>();
        GameObject m_Root;
        int m_Frames;

        public LaunchTests()
        {
            AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);
            if (s_Session == null)
            {
                s_Session = new StartSession(Path.Combine(Path.GetTempPath(), "launch-tests-" + Guid.NewGuid().ToString("N")), true, null);
            }
            s_Session.Apply();
            // The patch and data folders were fixed when PatchMgr first ran.
            foreach (string dir in new[] { Application.persistentDataPath, PatchMgr.Inst.PatchPath, PatchMgr.LOCALDATA_PATH })
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
            EngineLoop.Reset();
            Launcher.Inst.Status = EnumLauncherStatus.None;
            Launcher.Inst.Result = EnumLauncherResult.None;
            typeof(CAppClient).GetProperty("Inst").SetValue(null, null);
            // A fresh process starts with the extraction not begun.
            typeof(PatchMgr).GetProperty("ExtractOBBFileStatus").SetValue(PatchMgr.Inst, EnumExtractOBBFileStatus.CopyFile);
            Application.logMessageReceived += Logged;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= Logged;
            Application.Quit();
            EngineLoop.Reset();
            foreach (KeyValuePair<string, byte[]> f in m_Served)
            {
                if (f.Value == null)
                {
                    File.Delete(f.Key);
                }
                else
                {
                    File.WriteAllBytes(f.Key, f.Value);
                }
            }
            foreach (string a in m_Answers)
            {
                AndroidJavaObject.RegisterAnswer(a.Split('#')[0], a.Split('#')[1], null);
            }
            Application.systemLanguage = SystemLanguage.English;
            Input.acceleration = Vector3.zero;
            if (Directory.Exists(PatchMgr.Inst.PatchPath))
            {
                Directory.Delete(PatchMgr.Inst.PatchPath, true);
            }
            s_Session.Apply();
        }

        void Logged(string condition, string stackTrace, LogType type)
        {
            lock (m_Log)
            {
                m_Log.Add(condition);
            }
        }

        bool WasLogged(string start)
        {
            lock (m_Log)
            {
                return m_Log.Exists(l => l.StartsWith(start, StringComparison.Ordinal));
            }
        }

        void Load()
        {
            m_Frames = s_Session.Game.Received.Length;
            m_Root = FirstScene.Load();
        }

        // The game is up once its effect catalogue is in and Lua has spoken to the game server and heard back:
        // nothing of this launch is left half done for the next test's launch.
        void Launched()
        {
            Assert.True(RunUntil(() => StartSession.Launched && WasLogged("End load Global fx info data") && s_Session.Game.Received.Length > m_Frames), s_Session.Report());
            for (int i = 0; i < 10; i++)
            {
                EngineLoop.Tick(1f / 30f);
                Thread.Sleep(1);
            }
        }

        static string Streaming(string name)
        {
            return Path.Combine(Utilities.GetStreamingAssetsPath(), name);
        }

        static string Url(string path)
        {
            return "http://127.0.0.1:" + s_Session.Patch.Port + "/" + path;
        }

        static string Lang(string key)
        {
            return PatchMgr.Inst.GetLanguage_String("EN", key);
        }

        // Puts a file on the patch server for this test only.
        void Serve(string path, byte[] data)
        {
            string file = Path.Combine(s_Session.DataDir, "PatchServer", path);
            if (!m_Served.ContainsKey(file))
            {
                m_Served[file] = File.Exists(file) ? File.ReadAllBytes(file) : null;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, data);
        }

        void Serve(string path, string text)
        {
            Serve(path, Encoding.UTF8.GetBytes(text));
        }

        // What the device's Java side answers, for this test only.
        void Answer(string cls, string method, object value)
        {
            m_Answers.Add(cls + "#" + method);
            AndroidJavaObject.RegisterAnswer(cls, method, a => value);
        }

        static string TempDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "launch-" + name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        Transform Box(string child = null)
        {
            Transform box = m_Root.transform.Find(FirstScene.PatchWndName + "/MessageBox");
            return child == null ? box : box.Find(child);
        }

        bool BoxShown
        {
            get { return m_Root != null && Box().gameObject.activeSelf; }
        }

        string BoxMessage
        {
            get { return Box("Message").GetComponent<Text>().text; }
        }

        // The player taps a dialog button (its CLaunchButton starts on the frame after the dialog shows).
        void Click(string button)
        {
            EngineLoop.Tick(1f / 30f);
            Box(button).GetComponent<Button>().onClick.Invoke();
        }

        static byte[] Bundle(string asset, byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            using (Stream s = zip.CreateEntry(asset).Open())
            {
                s.Write(data, 0, data.Length);
            }
            return ms.ToArray();
        }

        // A checksum record: MD5 split into two big-endian halves.
        static string Entry(string name, byte[] data, int patch)
        {
            byte[] md5 = MD5.HashData(data);
            return string.Format("{{\"filename\":\"{0}\",\"filesize\":{1},\"checksum1\":{2},\"checksum2\":{3},\"version\":1,\"patchVersion\":{4}}}",
                name, data.Length, BinaryPrimitives.ReadUInt64BigEndian(md5), BinaryPrimitives.ReadUInt64BigEndian(md5.AsSpan(8)), patch);
        }

        // Remote version 1p2 and its patch checksum list.
        void ServePatchList(params string[] entries)
        {
            Serve("version.txt", "1:1p2");
            Serve("patch/1p2/win32/checksum.asset.assetbundle", Bundle("checksum.asset", Encoding.UTF8.GetBytes(
                "{\"m_Script\":\"CResourceCheckSumData\",\"packageMetaInfo\":{\"recentPatchCount\":1,\"recentMaxFile\":100,\"recentMaxSize\":1048576,\"oldMaxFile\":100,\"oldMaxSize\":1048576},\"GlobalData\":["
                + string.Join(",", entries) + "]}")));
        }

        // Two Lua files in one package: a 1024-byte header, then the files by name ignoring case.
        int ServePatch(byte[] patched, byte[] zed, bool corrupt)
        {
            ServePatchList(Entry("assets/res/lua/Zed.lua", zed, 2), Entry("assets/res/lua/patched.lua", patched, 2));
            MemoryStream package = new MemoryStream();
            package.Write(Encoding.ASCII.GetBytes("N?>M"));
            package.Write(new byte[1020]);
            package.Write(patched);
            package.Write(zed);
            byte[] data = package.ToArray();
            if (corrupt)
            {
                data[1024] ^= 1;
            }
            Serve("patch/1p2/win32/patch-1p2.package0", data);
            return data.Length;
        }

        // L2: the store's download (behind its licence check) is refused, whatever file is there, and the dialog comes
        // back; once the OBB is in place, the launch goes on when the game is back in focus.
        [Fact]
        public void ObbDownloadIsRefusedAndLaunchGoesOnOnceTheObbIsInPlace()
        {
            string obb = TempDir("obb");
            GooglePlayObbDownloadManager.ExpansionDirectory = obb;
            Answer("com.unity3d.plugin.downloader.UnityUtilities", "canPathWrite", false);
            Load();
            Assert.True(RunUntil(() => BoxShown));
            Assert.Equal(Lang("OBB_NEED_DOWNLOAD"), BoxMessage);

            ZipFile.Open(Path.Combine(obb, "main.1." + Application.identifier + ".obb"), ZipArchiveMode.Create).Dispose();
            Click("OkButton");
            Assert.True(RunUntil(() => WasLogged("!!! onActivityResult_Cancel requestCode: 1001") && BoxShown));
            Assert.Equal(Lang("OBB_NEED_DOWNLOAD"), BoxMessage);
            Assert.False(WasLogged("!!! onActivityResult_OK"));
            EngineLoop.SendApplicationFocus(true);
            Assert.True(RunUntil(() => WasLogged("remote version url:")));
        }

        // L3
        [Fact]
        public void FirstRunExtractsObbAndCopiesMediaBeforeThePatchCheck()
        {
            string obb = TempDir("obb"), internalPath = TempDir("internal");
            using (ZipArchive zip = ZipFile.Open(Path.Combine(obb, "main.2.game.obb"), ZipArchiveMode.Create))
            using (StreamWriter w = new StreamWriter(zip.CreateEntry("assets/res/syncload/level1.bytes").Open()))
            {
                w.Write("level");
            }
            GooglePlayObbDownloadManager.ExpansionDirectory = obb;
            Answer(JavaUtility, "GetInternalPath", internalPath);
            Answer(JavaUtility, "GetFreeDiskSpace_Internal", 4096L);
            File.WriteAllText(Streaming("Version.txt"), "0");
            File.WriteAllText(Streaming("FMOD_bank_list.txt"), "banks/Master.bank");
            Directory.CreateDirectory(Streaming("banks"));
            File.WriteAllText(Streaming("banks/Master.bank"), "bank");
            Load();
            Assert.True(RunUntil(() => WasLogged("remote version url:")));

            Assert.Equal("level", File.ReadAllText(internalPath + "/assets/res/syncload/level1.bytes"));
            Assert.Equal("1", File.ReadAllText(Streaming("Version.txt")));
            Assert.Equal("bank", File.ReadAllText(PatchMgr.Inst.MediaPath + "banks/Master.bank"));
            Assert.Equal("1", File.ReadAllText(PatchMgr.LOCALDATA_PATH + "Version.txt"));
            Assert.Equal(0.5f, m_Root.transform.Find("ProgressBar/Mask").localScale.x, 3);
        }

        [Fact]
        public void LowDiskBeforeObbExtractionOffersOnlyQuit()
        {
            File.WriteAllText(Streaming("Version.txt"), "0");
            Answer(JavaUtility, "GetFreeDiskSpace_Internal", 50L);
            Load();
            Assert.True(RunUntil(() => BoxShown));
            Assert.Equal(EnumExtractOBBFileResult.NoMoreDiskSpace, PatchMgr.Inst.ExtractOBBFileResult);
            Assert.Equal(Lang("LAUNCH_NOT_ENOUGH_SPACE"), BoxMessage);
            Click("CancelButton");
            Assert.True(EngineLoop.QuitRequested);
        }

        // L9: the last copy fails; the dialog's OK opens the link in the local server's download file and quits.
        [Fact]
        public void FailedMediaCopyAsksToReinstallThroughTheDownloadLink()
        {
            File.WriteAllText(Streaming("FMOD_bank_list.txt"), "banks/missing.bank");
            Load();
            Assert.True(RunUntil(() => BoxShown));
            Assert.Equal(Lang("LAUNCH_PATCH_SETUP_GAME_AGAIN"), BoxMessage);

            Click("OkButton");
            Assert.True(RunUntil(() => EngineLoop.QuitRequested));
            Assert.Equal(new[] { Url("game/") }, Application.OpenedURLs);
        }

        // L4
        [Fact]
        public void ConfigFilesAndSavedSettingsReachLua()
        {
            File.WriteAllText(Streaming("GameConst.txt"), "{\"MaxFriends\": 50, \"Region\": \"eu\"}");
            PlayerPrefs.SetString("UserLocalData", "{\"m_Language\":\"FR\",\"m_SoundOn\":false}");
            Load();
            Launched();

            LuaEnv lua = XLuaManager.GetLuaEnv();
            lua.DoString(@"local P = CS.BRASABEX.Engine.PatchMgr.Inst
local d = CS.BRASABEX.Engine.CAppClient.Inst:GetLocalData()
got = table.concat({ P:GetGameConst_Int('MaxFriends'), P:GetGameConst_String('Region'), P:GetGameConst_String('none'),
    P:GetLocalIPConfigData('server_ip_test'), P:GetPublicNoticeURL(true, 'backup_publicnotice_url', 'publicnotice_url'),
    d.m_Language, tostring(d.SoundOn) }, '|')");
            Assert.Equal("50|eu||127.0.0.1|" + Url("publicnotice.txt") + "|FR|false", lua.Global.Get<string>("got"));
            Assert.Equal("US", IPCountryServiceMgr.Instance.CountryCode);
        }

        // L5 and L6: the patched Lua file lands and the Lua loader finds it.
        [Fact]
        public void PatchDownloadsAfterConfirmAndLuaLoadsThePatchedFile()
        {
            byte[] patched = Encoding.ASCII.GetBytes("patched = 'from patch'");
            byte[] zed = Encoding.ASCII.GetBytes("zed = 1");
            int size = ServePatch(patched, zed, false);
            Load();
            Assert.True(RunUntil(() => BoxShown));
            Assert.Equal(string.Format(Lang("LAUNCH_PATCH_NEED_DOWNLOAD_KB"), (size / 1024f).ToString("0.0")), BoxMessage);
            Assert.Equal(new Vector3(-150f, -120f, 0f), Box("OkButton").localPosition);
            Click("OkButton");
            Launched();

            Assert.Equal("1p2", File.ReadAllText(PatchMgr.Inst.PatchPath + "version.txt"));
            Assert.Equal(zed, File.ReadAllBytes(PatchMgr.Inst.PatchPath + "assets/res/lua/Zed.lua"));
            Assert.Equal(EnumFilePatchStatus.Patched, PatchMgr.Inst.GetFilePatchStatus("assets/res/lua/patched.lua"));
            XLuaManager.GetLuaEnv().DoString("require 'patched'");
            Assert.Equal("from patch", XLuaManager.GetLuaEnv().Global.Get<string>("patched"));
        }

        [Fact]
        public void CorruptPackageFailsAndOkLaunchesUnpatched()
        {
            ServePatch(Encoding.ASCII.GetBytes("patched = 1"), Encoding.ASCII.GetBytes("zed = 1"), true);
            Load();
            Assert.True(RunUntil(() => BoxShown));
            Click("OkButton");
            Assert.True(RunUntil(() => BoxShown));
            Assert.Equal(EnumPatchResult.FailedDownloadPatch, PatchMgr.Inst.Result);
            Assert.Equal(Lang("LAUNCH_PATCH_GET_VERSION_DATA_FAIL"), BoxMessage);
            Assert.False(File.Exists(PatchMgr.Inst.PatchPath + "assets/res/lua/patched.lua"));
            Assert.False(File.Exists(PatchMgr.Inst.PatchPath + "version.txt"));

            Click("OkButton");
            Launched();
        }

        // L6: the code bundle comes on its own and Launcher takes it from the patch folder.
        [Fact]
        public void LauncherRunsTheCodeBundleDownloadedIntoThePatchFolder()
        {
            byte[] code = Bundle("assets/res/code.bytes", Encoding.ASCII.GetBytes("patched code"));
            ServePatchList(Entry("assets/res/code.bytes.assetbundle", code, 2));
            Serve("patch/1p2/win32/code.bytes.assetbundle", code);
            Load();
            Assert.True(RunUntil(() => BoxShown));
            Click("OkButton");
            Launched();

            Assert.True(WasLogged("load assetbundle success from patch:" + PatchMgr.Inst.PatchPath + "assets/res/code.bytes.assetbundle"));
            Assert.True(WasLogged("load game success, code length:12,"));
        }

        // A patched code bundle that does not load is passed over like a missing one, and the launch goes on.
        [Fact]
        public void LauncherPassesOverAPatchedCodeBundleThatDoesNotLoad()
        {
            byte[] broken = Encoding.ASCII.GetBytes("not a bundle");
            ServePatchList(Entry("assets/res/code.bytes.assetbundle", broken, 2));
            Serve("patch/1p2/win32/code.bytes.assetbundle", broken);
            Load();
            Assert.True(RunUntil(() => BoxShown));
            Click("OkButton");
            Launched();
            Assert.False(WasLogged("load game success"));
        }

        [Fact]
        public void UnreadableRemoteVersionOffersOnlyACentredQuit()
        {
            Serve("version.txt", "1:1");
            Load();
            Assert.True(RunUntil(() => BoxShown));
            Assert.Equal(EnumPatchResult.FailedDownloadRemoteVersion, PatchMgr.Inst.Result);
            Assert.False(Box("OkButton").gameObject.activeSelf);
            Assert.Equal(new Vector3(0f, -120f, 0f), Box("CancelButton").localPosition);
            Click("CancelButton");
            Assert.True(EngineLoop.QuitRequested);
        }

        // L7: the remote IP config names a host and port that are not the game server's; the local server's group list
        // gives the address the game connects to.
        [Fact]
        public void ServerAddressFollowsRemoteIPConfigAndGroupList()
        {
            Serve("ipconfig.txt", "{\"version\":\"2\",\"server_port\":\"1\",\"server_group_id\":\"1\",\"server_ip_official\":\"localhost\"}");
            Load();
            Launched();

            Assert.Equal(("localhost", "1", "127.0.0.1", s_Session.Game.Port), (Utilities.ServerHost, Utilities.ServerGroupID, Utilities.ServerIP, Utilities.ServerPort));
            Assert.Contains("\"server_group_id\":\"1\"", File.ReadAllText(Application.persistentDataPath + "/IPConfig.txt"));
        }

        [Fact]
        public void BrokenRemoteIPConfigEndsInTheLoadFailedDialog()
        {
            Serve("ipconfig.txt", "<html>");
            Load();
            Assert.True(RunUntil(() => BoxShown));
            Assert.Equal((EnumLauncherStatus.Done, EnumLauncherResult.Failed), (Launcher.Inst.Status, Launcher.Inst.Result));
            Assert.Equal(Lang("LAUNCH_PATCH_LOAD_GAME_FAIL"), BoxMessage);
            Assert.False(WasLogged("Begin LaunchGameCoroutine"));
        }

        // L9
        [Fact]
        public void OldEngineOffersTheStoreUntilThePlayerQuits()
        {
            Serve("version.txt", "2:1p1");
            Load();
            Assert.True(RunUntil(() => BoxShown));
            Assert.Equal(EnumPatchResult.FailedNeedReinstall, PatchMgr.Inst.Result);
            Click("OkButton");
            Assert.Equal(new[] { "itms-apps://itunes.apple.com/app/id" + Application.identifier }, Application.OpenedURLs);
            Assert.True(BoxShown);
            Assert.Equal(Lang("LAUNCH_PATCH_NEW_VERSION_AVAILABLE"), BoxMessage);
            Click("CancelButton");
            Assert.True(EngineLoop.QuitRequested);
        }

        // L10
        [Fact]
        public void LoadingScreenTiltsCardsAndATouchSpawnsOneEffect()
        {
            Serve("version.txt", "2:1p1");
            Load();
            Transform loading = m_Root.transform.Find(FirstScene.PatchWndName + "/NewLoading");
            for (int i = 2; i <= 14; i++)
            {
                loading.Find("CaiDanTemplates/jiazai_kapai_caidan" + i).name = "unused";
            }
            Assert.True(RunUntil(() => BoxShown));
            Input.acceleration = new Vector3(1f, -0.4f, 0f);
            Input.Touches.Add(new Touch { fingerId = 0, phase = TouchPhase.Began, position = new Vector2(5f, 5f) });
            for (int i = 0; i < 12; i++)
            {
                EngineLoop.Tick(1f / 30f);
            }

            Assert.Equal(10f, loading.Find("Cards").localEulerAngles.z, 2);
            Transform effects = loading.Find("CaiDanRoot");
            Assert.Equal(1, effects.childCount);
            Assert.StartsWith("jiazai_kapai_caidan1", effects.GetChild(0).name);
            Assert.True(effects.GetChild(0).GetChild(0).gameObject.activeInHierarchy);
        }

        // L11
        [Fact]
        public void LuaAskedVersionCheckAnswersNeedReinstall()
        {
            Load();
            Launched();
            Serve("version.txt", "2:1p1");
            LuaEnv lua = XLuaManager.GetLuaEnv();
            lua.DoString(@"local m = CS.UnityEngine.GameObject('VersionCheck'):AddComponent(typeof(CS.VersionCheckManager))
CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.VersionCheckManager_OnVersionCheckCallback = function(r) result = r end
m:CheckMinEngineVersion()");
            Assert.True(RunUntil(() => lua.Global.Get<object>("result") != null));
            Assert.Equal(EnumPatchResult.FailedNeedReinstall, lua.Global.Get<EnumPatchResult>("result"));
        }

        // L13
        [Fact]
        public void LocalDataSavesLuaChangesOnlyWhenTheyChangeSomething()
        {
            Application.systemLanguage = SystemLanguage.German;
            Load();
            Launched();
            LuaEnv lua = XLuaManager.GetLuaEnv();
            lua.DoString("local d = CS.BRASABEX.Engine.CAppClient.Inst:GetLocalData()\nd.SoundOn = false\nd:SetBulletinMD5(3, 'abc')");
            EngineLoop.Tick(1f / 30f);
            LocalData saved = JsonConvert.DeserializeObject<LocalData>(PlayerPrefs.GetString("UserLocalData"));
            Assert.Equal(("DE", false, "abc", ""), (saved.Language, saved.SoundOn, saved.GetBulletinMD5(3), saved.GetBulletinMD5(4)));

            PlayerPrefs.DeleteKey("UserLocalData");
            lua.DoString("CS.BRASABEX.Engine.CAppClient.Inst:GetLocalData().SoundOn = false");
            EngineLoop.Tick(1f / 30f);
            Assert.False(PlayerPrefs.HasKey("UserLocalData"));
        }

        // L14
        [Fact]
        public void S3UploadFromLuaDownloadsOverAStaleCacheListsAndDeletes()
        {
            string bucket = TempDir("s3"), cache = TempDir("cache") + "/";
            string storage = AmazonS3Client.StorageRoot;
            AmazonS3Client.StorageRoot = bucket;
            try
            {
                Load();
                Launched();
                LuaEnv lua = XLuaManager.GetLuaEnv();
                lua.DoString("CS.BRASABEX.Engine.Network.HTTPHelper.UploadFBImageByBase64('card.png', 'aGVsbG8=', 'mn01-h5share', 'share', function(ok, key) up = tostring(ok) .. ' ' .. key end)");
                Assert.True(RunUntil(() => lua.Global.Get<string>("up") != null));
                Assert.Equal("true card.png", lua.Global.Get<string>("up"));

                Directory.CreateDirectory(cache + "share");
                File.WriteAllText(cache + "share/card.png", "an older, longer picture");
                string local = null;
                AmazonS3Manager.Instance.GetObject("share/card.png", cache, "mn01-h5share", (ok, file) => local = ok ? file : "failed");
                Assert.True(RunUntil(() => local != null));
                Assert.Equal("hello", File.ReadAllText(local));

                AmazonS3Manager.Instance.GetObjects("mn01-h5share");
                Assert.True(RunUntil(() => WasLogged("share/card.png")));
                AmazonS3Manager.Instance.DeleteObject("share/card.png", "mn01-h5share");
                Assert.True(RunUntil(() => WasLogged("[DeleteObject] share/card.png")));
                Assert.False(File.Exists(Path.Combine(bucket, "mn01-h5share", "share", "card.png")));
            }
            finally
            {
                AmazonS3Client.StorageRoot = storage;
            }
        }
    }
}
#endif
