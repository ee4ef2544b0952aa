#if START_HOST
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Amazon.S3;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.Engine.Network;
using BRASABEX.Engine.RPC;
using BRASABEX.Game;
using BRASABEX.Test;
using BRASABEX.UI;
using GameServer;
using Host;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using XLua;
using Xunit;
using static BRASABEX.Tests.StartTests;

namespace BRASABEX.Tests
{
    // Network, HTTP, logs, sound and voice (jobs N1, N3, N5-N7, S1-S3).
    public class NetTests : IDisposable
    {
        static StartSession s_Session;
        readonly List<string> m_Log = new List<string>();

        public NetTests()
        {
            Application.logMessageReceived += Logged;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= Logged;
            foreach (string m in VoiceCalls)
            {
                AndroidJavaObject.RegisterAnswer(VoiceJava, m, null);
            }
            Application.Quit();
            EngineLoop.Reset();
            Thread.Sleep(60); // the network thread sees IsRunning false and ends
        }

        void Logged(string condition, string stackTrace, LogType type)
        {
            lock (m_Log) m_Log.Add(condition);
        }

        bool Logs(string part)
        {
            lock (m_Log) return m_Log.Exists(l => l.Contains(part));
        }

        // Starts the program from its first scene until GameMain reports the launch done.
        static LuaEnv Launch()
        {
            AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);
            if (s_Session == null)
            {
                s_Session = new StartSession(Temp("net-start"), true, null);
            }
            s_Session.Apply();
            if (Directory.Exists(Application.persistentDataPath))
            {
                Directory.Delete(Application.persistentDataPath, true);
            }
            EngineLoop.Reset();
            Launcher.Inst.Status = EnumLauncherStatus.None;
            Launcher.Inst.Result = EnumLauncherResult.None;
            typeof(CAppClient).GetProperty("Inst").SetValue(null, null);
            FirstScene.Load();
            Assert.True(RunUntil(() => StartSession.Launched), s_Session.Report());
            EngineLoop.Tick(1f / 30f);
            return XLuaManager.GetLuaEnv();
        }

        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string PatchUrl
        {
            get { return "http://127.0.0.1:" + s_Session.Patch.Port + "/"; }
        }

        // Records a stream's events, marking those that arrive off the calling (main) thread.
        sealed class Handler : INetworkStreamHandler_MainThread
        {
            readonly int m_Main = Environment.CurrentManagedThreadId;
            public readonly List<string> Events = new List<string>();
            public readonly List<CBuffer> Packets = new List<CBuffer>();

            void Add(string e)
            {
                Events.Add(Environment.CurrentManagedThreadId == m_Main ? e : e + " off main");
            }

            public void OnConnected(INetworkStream s) { Add("connected"); }
            public void OnConnectFailed(INetworkStream s) { Add("failed"); }
            public void OnDisconnected(INetworkStream s) { Add("disconnected"); }
            public void OnDataReceived(INetworkStream s, object data) { Add("data"); Packets.Add((CBuffer)data); }
        }

        // One-client TCP server: echoes what it gets, or answers with reply; closes after `bytes` bytes.
        static TcpListener RawServer(List<byte> seen, int bytes, byte[] reply = null)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Task.Run(() =>
            {
                using (TcpClient c = l.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    byte[] buf = new byte[256];
                    for (int n, total = 0; total < bytes && (n = s.Read(buf, 0, buf.Length)) > 0; total += n)
                    {
                        lock (seen) seen.AddRange(new ArraySegment<byte>(buf, 0, n));
                        s.Write(reply ?? buf, 0, reply == null ? n : reply.Length);
                    }
                }
                l.Stop();
            });
            return l;
        }

        static int FreePort()
        {
            TcpListener t = new TcpListener(IPAddress.Loopback, 0);
            t.Start();
            int port = ((IPEndPoint)t.LocalEndpoint).Port;
            t.Stop();
            return port;
        }

        static CBuffer Frame(ushort id, int arg)
        {
            CBuffer b = new CBuffer(16);
            b.Write((ushort)6);
            b.Write(id);
            b.Write(arg);
            return b;
        }

        [Fact]
        public void TransportConnectsSendsCipheredAndReportsCloseAndFailureOnMainThread()
        {
            Launch();
            List<byte> seen = new List<byte>();
            TcpListener server = RawServer(seen, 8);
            Handler h = new Handler();
            INetworkStream stream = NetworkMgr_MainThread.Inst.CreateTCPClient("127.0.0.1", (ushort)((IPEndPoint)server.LocalEndpoint).Port, h, new RPCStreamParser());
            Assert.True(RunUntil(() => h.Events.Count > 0));
            stream.SetNetworkEncryptCipher(0x5A);
            stream.Send(Frame(9, 1234567));
            Assert.True(RunUntil(() => h.Events.Contains("disconnected")));

            byte[] plain = Frame(9, 1234567).Data;
            Assert.Equal(8, seen.Count);
            Assert.NotEqual(plain[0], seen[0]);
            Assert.Equal(new[] { "connected", "data", "disconnected" }, h.Events);
            int at = 0;
            Assert.True(h.Packets[0].TryGet(out ushort id, ref at));
            Assert.True(h.Packets[0].TryGet(out int arg, ref at));
            Assert.Equal((9, 1234567, 6), (id, arg, h.Packets[0].DataLength));

            Handler refused = new Handler();
            NetworkMgr_MainThread.Inst.CreateTCPClient("127.0.0.1", (ushort)FreePort(), refused, new RPCStreamParser());
            Assert.True(RunUntil(() => refused.Events.Count > 0));
            for (int i = 0; i < 10; i++) EngineLoop.Tick(1f / 30f);
            Assert.Equal(new[] { "failed" }, refused.Events);
        }

        [Fact]
        public void ParserKeepsPartialFramesAndBadDataDropsTheStreamOnce()
        {
            RPCStreamParser parser = new RPCStreamParser();
            CBuffer recv = new CBuffer(64);
            CBuffer two = Frame(1, 11);
            two.Write(Frame(2, 22).Data, 8);
            recv.Write(two.Data, 11);
            Assert.Single(parser.BRASABEXParse(recv));
            Assert.Equal(3, recv.DataLength);
            recv.Write(new ArraySegment<byte>(two.Data, 11, 5).ToArray());
            List<object> rest = parser.BRASABEXParse(recv);
            int at = 2;
            Assert.True(((CBuffer)rest[0]).TryGet(out int v, ref at) && v == 22);
            Assert.Equal(0, recv.DataLength);
            recv.Write(new byte[] { 1, 0, 7 });
            Assert.Null(parser.BRASABEXParse(recv));

            Launch();
            TcpListener server = RawServer(new List<byte>(), 1 << 20, new byte[] { 1, 0, 7 });
            Handler h = new Handler();
            INetworkStream stream = NetworkMgr_MainThread.Inst.CreateTCPClient("127.0.0.1", (ushort)((IPEndPoint)server.LocalEndpoint).Port, h, parser);
            Assert.True(RunUntil(() => h.Events.Count > 0));
            stream.Send(Frame(3, 33));
            stream.Send(Frame(4, 44));
            Assert.True(RunUntil(() => h.Events.Count > 1));
            for (int i = 0; i < 10; i++) EngineLoop.Tick(1f / 30f);
            Assert.Equal(new[] { "connected", "disconnected" }, h.Events);
        }

        [Fact]
        public void GameServerFrameReachesLuaHandlerOfGasConn()
        {
            int before = s_Session == null ? 0 : s_Session.Game.Received.Length;
            LuaEnv env = Launch();
            TcpGameServer server = s_Session.Game;
            Assert.True(RunUntil(() => server.Received.Length > before));
            Assert.Equal("\u0005hello", Encoding.UTF8.GetString(server.Received[before].Args));
            env.DoString(@"local conn = CS.BRASABEX.Engine.CAppClient.GasConn
conn:AddUnPackFunc(7, 'Score', 'OnScore', '2is', function(a, b, s) score = a + b .. s end)
sent = conn:Send(7, '2is', 40, 2, 'pts')");
            Assert.True(env.Global.Get<bool>("sent"));
            Assert.True(RunUntil(() => env.Global.Get<string>("score") != null));
            Assert.Equal("42pts", env.Global.Get<string>("score"));
            Frame f7 = Array.Find(server.Received, f => f.Id == 7);
            Assert.Equal(new byte[] { 40, 0, 0, 0, 2, 0, 0, 0, 3, (byte)'p', (byte)'t', (byte)'s' }, f7.Args);
        }

        [Fact]
        public void RpcFormatsRoundTripAndMismatchesAreRefused()
        {
            CBuffer buf = new CBuffer(64);
            object[] args = { true, (byte)7, (short)-2, (ushort)65000, -3, 4u, -5L, 6UL, 1.5f, 2.25, "s", "wide", "all", new byte[] { 1 }, new byte[] { 2, 3 }, new byte[] { 4 }, 8, 9 };
            CRPC.Pack(buf, "bchHiIlLfdswayux2i", args);
            int at = 0;
            object[] back = CRPC.Unpack(buf, ref at, "bchHiIlLfdswayux2i");
            Assert.Equal(buf.DataLength, at);
            Assert.Equal(args, back);
            Assert.Throws<RPCException>(() => CRPC.Pack(buf, "3i", new object[] { 1, 2 }));
            at = buf.DataLength - 3;
            Assert.Null(CRPC.Unpack(buf, ref at, "i"));

            CLuaUnpackInfoTable table = new CLuaUnpackInfoTable();
            table.AddUnPackFunc(5, "T", "F", "3ib12s", null);
            Assert.Equal(16, table.GetUnPackInfo(5).m_nArgs);
            Assert.Null(table.GetUnPackInfo(6));
        }

        // A local HTTP server that answers "METHOD:body" and 404 for paths with "missing".
        sealed class Web : IDisposable
        {
            readonly HttpListener m_Listener = new HttpListener();
            public readonly string Url;
            public readonly List<string> Got = new List<string>();

            public Web()
            {
                Url = "http://127.0.0.1:" + FreePort() + "/";
                m_Listener.Prefixes.Add(Url);
                m_Listener.Start();
                Serve();
            }

            async void Serve()
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext c = await m_Listener.GetContextAsync();
                        string body = new StreamReader(c.Request.InputStream).ReadToEnd();
                        lock (Got) Got.Add(c.Request.HttpMethod + " " + c.Request.Url.AbsolutePath + " " + body);
                        byte[] answer = Encoding.UTF8.GetBytes(c.Request.HttpMethod + ":" + body);
                        c.Response.StatusCode = c.Request.Url.AbsolutePath.Contains("missing") ? 404 : 200;
                        c.Response.OutputStream.Write(answer, 0, answer.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }

            public void Dispose()
            {
                m_Listener.Close();
            }
        }

        [Fact]
        public void HttpHelperAnswersLuaForServerListGetPostDownloadAndUpload()
        {
            LuaEnv env = Launch();
            AmazonS3Client.StorageRoot = Temp("net-s3");
            string image = Path.Combine(Temp("net-img"), "me.png");
            File.WriteAllBytes(image, new byte[] { 9, 8, 7 });
            using (Web web = new Web())
            {
                env.DoString("function ServerListDownloadOk(text) list = text end");
                UIManager.RegLuaGlobalFunctions(env);
                env.Global.Set("WEB", web.Url);
                env.Global.Set("PATCH", PatchUrl);
                env.Global.Set("IMAGE", image);
                env.DoString(@"local H = CS.BRASABEX.Engine.Network.HTTPHelper
H.GetServerlist(PATCH .. 'serverlist.txt')
H.SimpleHttpGet(WEB .. 'get', function(ok, text) got = tostring(ok) .. ' ' .. text end)
H.SimpleHttpPost(WEB .. 'post', { card = 'uno' }, function(ok, text) posted = tostring(ok) .. ' ' .. text end)
H.DownloadFileFromURL(PATCH .. 'publicnotice.txt', function(ok, bytes) file = bytes end)
H.UploadFBImage('me.png', IMAGE, 'mn01-h5share', 'fb', function(ok, key) uploaded = tostring(ok) .. ' ' .. key end)");
                Texture2D texture = null;
                File.WriteAllBytes(Path.Combine(s_Session.DataDir, "PatchServer", "art.png"), new byte[] { 0x89, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 4, 0, 0, 0, 3 });
                GameMain.Inst.StartCoroutine(HTTPHelper.LoadTextureFromURL(PatchUrl + "art.png", t => texture = t));
                Assert.True(RunUntil(() => env.Global.Get<string>("uploaded") != null && env.Global.Get<string>("posted") != null
                    && env.Global.Get<string>("got") != null && env.Global.Get<string>("list") != null && env.Global.Get<string>("file") != null && texture != null));
                Assert.Equal("true GET:", env.Global.Get<string>("got"));
                Assert.Equal("true POST:card=uno", env.Global.Get<string>("posted"));
                Assert.StartsWith("127.0.0.1:", env.Global.Get<string>("list"));
                Assert.Equal("Local start: no notice.", env.Global.Get<string>("file").Trim());
                Assert.Equal("true me.png", env.Global.Get<string>("uploaded"));
                Assert.Equal((4, 3), (texture.width, texture.height));
                Assert.Equal(new byte[] { 9, 8, 7 }, File.ReadAllBytes(Path.Combine(AmazonS3Client.StorageRoot, "mn01-h5share", "fb", "me.png")));
            }
        }

        [Fact]
        public void NoticeIsNewUntilItsMd5IsKeptAndServerListFailureReachesLua()
        {
            LuaEnv env = Launch();
            List<string> shown = new List<string>();
            LoadCompletedHandler handler = new LoadCompletedHandler { OnLoadCompleted = (text, isNew) => shown.Add(text.Trim() + " " + isNew), OnLoadFail = e => shown.Add("fail") };
            UIManager.LoadBulletinInfo(BulletinInfo.LoginNotice, handler);
            Assert.True(RunUntil(() => shown.Count == 1));
            UIManager.LoadBulletinInfo(BulletinInfo.LoginNotice, handler);
            Assert.True(RunUntil(() => shown.Count == 2));
            string notice = Path.Combine(s_Session.DataDir, "PatchServer", "publicnotice.txt");
            string shipped = File.ReadAllText(notice);
            File.WriteAllText(notice, "Maintenance at noon.");
            UIManager.LoadBulletinInfo(BulletinInfo.LoginNotice, handler);
            Assert.True(RunUntil(() => shown.Count == 3));
            File.WriteAllText(notice, shipped);
            Assert.Equal(new[] { "Local start: no notice. True", "Local start: no notice. False", "Maintenance at noon. True" }, shown);

            env.DoString("function ServerListDownloadFailed(text) failed = 'yes' end");
            UIManager.RegLuaGlobalFunctions(env);
            HTTPHelper.GetServerlist(PatchUrl + "missing.txt");
            Assert.True(RunUntil(() => Logs("Server List Download Failed")));
            Assert.Equal("yes", env.Global.Get<string>("failed"));
        }

        [Fact]
        public void LogFileIsRewrittenAndUploadedAndSocketLogSendsLines()
        {
            Launch();
            string dir = Application.persistentDataPath + "/Log";
            string name = "log" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
            LogReporter.WriteTxtToFile(dir, name, "old line\n");
            LogReporter.WriteTxtToFile(dir, name, "first\n", true);
            LogReporter.WriteTxtToFile(dir, name, "second\n");
            Assert.Equal("first\nsecond\n", File.ReadAllText(Path.Combine(dir, name)));
            using (Web web = new Web())
            using (TcpGameServer logServer = new TcpGameServer(0) { Reply = null })
            {
                string shippedUrl = LogReporter.LogFileServerURL;
                LogReporter.LogFileServerURL = web.Url + "upload";
                LogReporter.UploadLogFile(77, "Ann");
                Assert.True(RunUntil(() => Logs("SUCCESS upload Ann")));
                LogReporter.LogFileServerURL = shippedUrl;
                Assert.Contains("first\nsecond\n", web.Got[0]);
                Assert.Contains("77.txt", web.Got[0]);

                SocketLogMgr socketLog = new GameObject("SocketLog").AddComponent<SocketLogMgr>();
                socketLog.LogStart("127.0.0.1", (ushort)logServer.Port);
                Debug.Log("while connecting");
                Assert.True(RunUntil(() => Logs("~~~~onConnected")));
                Debug.Log("after connect");
                Assert.True(RunUntil(() => Array.Exists(logServer.Received, f => Encoding.UTF8.GetString(f.Args) == "\u000d\u0000after connect")));
                Assert.All(logServer.Received, f => Assert.Equal(SocketLogMgr.LOG_RPC_ID, f.Id));
                Assert.Contains(logServer.Received, f => Encoding.UTF8.GetString(f.Args) == "\u0010\u0000while connecting");
                UnityEngine.Object.Destroy(socketLog.gameObject);
                EngineLoop.Tick(1f / 30f);
            }
        }

        [Fact]
        public void EnvSdkCallsJavaOnAndroidAndPinnedKeyDecidesHttps()
        {
            LuaEnv env = Launch();
            Application.platform = RuntimePlatform.Android;
            try
            {
                env.DoString("nick = CS.EnvSDKManager.reviewNickname('ann')\nwords = CS.EnvSDKManager.reviewWords('1', 'world', 'good game')");
            }
            finally
            {
                Application.platform = RuntimePlatform.LinuxPlayer;
            }
            Assert.True(EnvSDKManager.Inst != null);
            Assert.Equal("ann", env.Global.Get<string>("nick"));
            Assert.Equal("good game", env.Global.Get<string>("words"));
            Assert.Null(EnvSDKManager.reviewNickname("ann"));

            using (RSA rsa = RSA.Create(2048))
            {
                X509Certificate2 cert = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                    .CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
                TcpListener tls = new TcpListener(IPAddress.Loopback, 0);
                tls.Start();
                Task.Run(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        try
                        {
                            using (TcpClient c = tls.AcceptTcpClient())
                            using (SslStream ssl = new SslStream(c.GetStream()))
                            {
                                ssl.AuthenticateAsServer(cert);
                                new StreamReader(ssl).ReadLine();
                                ssl.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok"));
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                });
                Func<UnityWebRequest> get = () =>
                {
                    UnityWebRequest r = UnityWebRequest.Get("https://127.0.0.1:" + ((IPEndPoint)tls.LocalEndpoint).Port + "/");
                    r.certificateHandler = new AcceptAllCertificatesSignedWithASpecificKeyPublicKey();
                    r.SendWebRequest();
                    Assert.True(RunUntil(() => r.isDone));
                    return r;
                };
                FieldInfo key = typeof(AcceptAllCertificatesSignedWithASpecificKeyPublicKey).GetField("PUB_KEY", BindingFlags.NonPublic | BindingFlags.Static);
                string placeholder = (string)key.GetValue(null);
                UnityWebRequest refused = get();
                key.SetValue(null, cert.GetPublicKeyString());
                UnityWebRequest accepted = get();
                key.SetValue(null, placeholder);
                tls.Stop();
                Assert.False(string.IsNullOrEmpty(refused.error));
                Assert.Equal("ok", accepted.downloadHandler.text);
            }
        }

        static FMOD.Studio.EventInstance Music()
        {
            return (FMOD.Studio.EventInstance)typeof(SoundManager).GetField("m_BGMusicEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(SoundManager.Inst);
        }

        // The sound banks where the program's data keeps them (a bank is a list of event paths here).
        static void Banks()
        {
            string media = Application.persistentDataPath + "/GameData/Media/";
            Directory.CreateDirectory(media);
            File.WriteAllText(media + "FMOD_bank_list.txt", "ui.bank\n");
            File.WriteAllText(media + "ui.bank", "event:/music/lobby\nevent:/music/match\nevent:/ui/click\nevent:/ui/card\n");
        }

        [Fact]
        public void SoundManagerPlaysMusicAndEffectsForLuaAndListenerFollowsCamera()
        {
            LuaEnv env = Launch();
            Banks();
            env.DoString(@"local S = CS.BRASABEX.Engine.SoundManager
S.Unity_SetBGVolume(0.3)
S.Unity_PlayBGMusic('event:/music/lobby')
click = S.Unity_PlayerSound('event:/ui/click')
again = S.Unity_PlayerSound('event:/ui/click')
S.Unity_Player3DSound('event:/ui/card', 1, 2, 3)
S.Unity_SetListenerPosition(4, 5, 6)
S.Unity_SetPlaybackSpeed(1.5)");
            FMOD.Studio.EventInstance music = Music();
            Assert.Equal("event:/music/lobby", music.Path);
            music.getVolume(out float volume);
            Assert.Equal(0.3f, volume);
            Assert.Equal("event:/ui/click", env.Global.Get<FMOD.Studio.EventInstance>("click").Path);
            Assert.Null(env.Global.Get<FMOD.Studio.EventInstance>("again"));
            EngineLoop.Tick(1f / 30f);
            Assert.NotNull(SoundManager.Unity_PlayerSound("event:/ui/click"));
            Assert.Equal(new Vector3(4, 5, 6), SoundManager.Inst.transform.position);
            FMOD_StudioSystem.instance.System.getLowLevelSystem(out FMOD.System sys);
            sys.getMasterChannelGroup(out FMOD.ChannelGroup master);
            Assert.Equal(1.5f, master.Pitch);
            env.DoString("CS.BRASABEX.Engine.SoundManager.Unity_StopBGMusic()");
            music.getPlaybackState(out FMOD.Studio.PLAYBACK_STATE state);
            Assert.Equal((FMOD.Studio.PLAYBACK_STATE.STOPPED, true), (state, music.Released));

            GameObject camera = new GameObject("WorldCamera", typeof(Camera), typeof(CMainCamera));
            camera.transform.position = new Vector3(7, 8, 9);
            GameObject listener = new GameObject("FMOD_Listener", typeof(FmodListenerObj));
            EngineLoop.Tick(1f / 30f);
            Assert.Equal(new Vector3(7, 8, 9), listener.transform.position);
        }

        [Fact]
        public void EffectRingCapsSameEventsAndRecordingPausesMusicWithSwitchesSaved()
        {
            Launch();
            Banks();
            SoundManager sound = SoundManager.Inst;
            FMOD.Studio.EventInstance first = sound.PlayOneShot("event:/ui/card", Vector3.zero);
            for (int i = 1; i < 30; i++)
            {
                Assert.NotNull(sound.PlayOneShot("event:/ui/card", Vector3.zero));
            }
            Assert.Null(sound.PlayOneShot("event:/ui/card", Vector3.zero));
            Assert.False(first.Released);
            Assert.NotNull(sound.PlayOneShot("event:/ui/click", Vector3.zero));
            Assert.True(first.Released);

            sound.IsRecordingOrSpeaking = true;
            sound.StartBGMusic("event:/music/match");
            Assert.True(Music().Paused);
            Assert.Null(sound.PlayOneShot("event:/ui/click", Vector3.zero));
            sound.IsRecordingOrSpeaking = false;
            Assert.False(Music().Paused);
            SoundManager.Unity_EnableSound(false);
            sound.EnableBGSound = false;
            sound.IsRecordingOrSpeaking = true;
            sound.IsRecordingOrSpeaking = false;
            Assert.True(Music().Paused);
            Assert.Null(sound.PlayOneShot("event:/ui/click", Vector3.zero));
            EngineLoop.Tick(1f / 30f);
            LocalData saved = Newtonsoft.Json.JsonConvert.DeserializeObject<LocalData>(PlayerPrefs.GetString("UserLocalData"));
            Assert.Equal((false, false, true), (saved.BGMusicOn, saved.SoundOn, saved.VoiceUNO));
        }

        const string VoiceJava = "com.zenvalor.brasabex.VoiceService";
        static readonly string[] VoiceCalls = { "StartRecord", "StopRecord", "CancelRecord", "StartPlay", "StopPlay", "StartRecordNoSaveFile", "StopRecordNoSaveFile" };

        // The native voice plugin: answers the Java calls named in `calls` and records every call.
        static List<string> NativeVoice(Dictionary<string, Action<object[]>> calls)
        {
            List<string> seen = new List<string>();
            foreach (string m in VoiceCalls)
            {
                AndroidJavaObject.RegisterAnswer(VoiceJava, m, a =>
                {
                    seen.Add(m);
                    if (calls.TryGetValue(m, out Action<object[]> call)) call(a);
                    return null;
                });
            }
            return seen;
        }

        // S2: the sender plays their own upload from the cache; another's voice is downloaded; a missing one gives the sound back.
        [Fact]
        public void VoiceRecordIsUploadedForLuaAndPlaysFromCacheDownloadOrNotAtAll()
        {
            LuaEnv env = Launch();
            Banks();
            string s3 = AmazonS3Client.StorageRoot = Temp("net-s3");
            string recorded = Path.Combine(Temp("net-rec"), "rec.ogg");
            GameObject listener = GameObject.Find("VoiceListener");
            List<string> played = new List<string>();
            List<string> native = NativeVoice(new Dictionary<string, Action<object[]>>
            {
                { "StartRecord", a => File.WriteAllText(recorded, "mine") },
                { "StopRecord", a => listener.SendMessage("OnRecordSuccess", recorded + ",2.5") },
                { "StartPlay", a => { played.Add(File.ReadAllText((string)a[0])); listener.SendMessage("OnPlayCompletion", a[0]); } },
            });
            env.DoString("function SendVoiceMessageFromCSharp(channel, msg) voice = channel .. ' ' .. msg end");
            UIManager.RegLuaGlobalFunctions(env);
            env.DoString(@"local U = CS.BRASABEX.UI.UIManager
U.StartRecord(CS.BRASABEX.Engine.Network.VoiceRecordInfo(3, 'v1'))
recording = CS.BRASABEX.Engine.SoundManager.Inst.IsRecordingOrSpeaking
U.StopRecord(false)");
            Assert.True(RunUntil(() => env.Global.Get<string>("voice") != null));
            Assert.Equal("3 v1.ogg|2.5", env.Global.Get<string>("voice"));
            Assert.True(env.Global.Get<bool>("recording"));
            Assert.Equal("mine", File.ReadAllText(Path.Combine(s3, "mn01-voices", "voices", "v1.ogg")));
            Assert.False(File.Exists(recorded));

            // No frame passes, so nothing can have been downloaded.
            env.DoString("CS.BRASABEX.UI.UIManager.PlayVoice('v1.ogg')");
            Assert.Equal(new[] { "mine" }, played);
            Assert.False(SoundManager.Inst.IsRecordingOrSpeaking);

            File.WriteAllText(Path.Combine(s3, "mn01-voices", "voices", "v2.ogg"), "theirs");
            env.DoString("CS.BRASABEX.UI.UIManager.PlayVoice('v2.ogg')");
            Assert.True(SoundManager.Inst.IsRecordingOrSpeaking);
            Assert.True(RunUntil(() => played.Count == 2));
            Assert.Equal("theirs", played[1]);
            Assert.False(SoundManager.Inst.IsRecordingOrSpeaking);
            Assert.Equal(new[] { "CancelRecord", "StopPlay", "StartRecord", "StopRecord", "StartPlay", "StartPlay" }, native);

            env.DoString(@"CS.BRASABEX.Engine.SoundManager.Unity_PlayBGMusic('event:/music/lobby')
CS.BRASABEX.UI.UIManager.PlayVoice('gone.ogg')");
            Assert.True(Music().Paused);
            Assert.True(RunUntil(() => !SoundManager.Inst.IsRecordingOrSpeaking));
            Assert.False(Music().Paused);
            Assert.NotNull(SoundManager.Unity_PlayerSound("event:/ui/click"));
            Assert.Equal(2, played.Count);
        }

        [Fact]
        public void VoiceCallbacksKeepTheirKeysAndRefusedMicrophoneFailsTheRecord()
        {
            LuaEnv env = Launch();
            GameObject listener = GameObject.Find("VoiceListener");
            string first = null, second = null;
            int a = VoiceManager.AddOnRecordStartCallback(v => first = v);
            int b = VoiceManager.AddOnRecordStartCallback(v => second = v);
            VoiceManager.RemoveOnRecordStartCallback(a);
            listener.SendMessage("OnRecordStart", "go");
            VoiceManager.RemoveOnRecordStartCallback(b);
            Assert.Equal((null, "go"), (first, second));
            listener.SendMessage("OnUpdateRecordVolume", "loud");
            Assert.True(Logs("Parse Arg Fail: The input string 'loud'"));

            NativeVoice(new Dictionary<string, Action<object[]>>());
            AndroidJavaObject.RegisterAnswer("com.zenvalor.tools.Utility", "RequestPermission", a =>
            {
                GameObject.Find((string)a[2]).SendMessage("OnRequestPermissionResult", a[1] + ",0");
                return null;
            });
            env.DoString("function ShowSimpleMessageFromCSharp(text) shown = text end");
            UIManager.RegLuaGlobalFunctions(env);
            Application.platform = RuntimePlatform.Android;
            try
            {
                UIManager.StartRecord(new VoiceRecordInfo(1, "v3"));
            }
            finally
            {
                Application.platform = RuntimePlatform.LinuxPlayer;
                AndroidJavaObject.RegisterAnswer("com.zenvalor.tools.Utility", "RequestPermission", null);
            }
            Assert.Equal("RECORDDING_FAILED", env.Global.Get<string>("shown"));
            Assert.False(SoundManager.Inst.IsRecordingOrSpeaking);
        }

        [Fact]
        public void MicrophoneLevelFillsTheDeckMeterUntilLuaIsTold()
        {
            LuaEnv env = Launch();
            List<string> native = NativeVoice(new Dictionary<string, Action<object[]>>());
            GameObject wnd = new GameObject("GameDeckWnd", typeof(RectTransform));
            wnd.SetActive(false);
            GameDeckWnd deck = wnd.AddComponent<GameDeckWnd>();
            deck.m_UnoDecoImg = new GameObject("UnoDeco", typeof(RectTransform)).AddComponent<Image>();
            deck.m_UnoDecoImg.transform.SetParent(wnd.transform, false);
            wnd.SetActive(true);
            env.DoString(@"CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.GameMainDeckWnd_OnUnoVolumeReachLimit = function() full = true end
CS.BRASABEX.Engine.MicrophoneRecordMgr.Inst:StartRecording(true)");
            GameObject listener = GameObject.Find("VoiceListener");
            listener.SendMessage("OnUpdateRecordVolume", "30");
            for (int i = 0; i < 12; i++) EngineLoop.Tick(1f / 30f);
            Assert.Equal(0f, deck.m_UnoDecoImg.fillAmount);
            listener.SendMessage("OnUpdateRecordVolume", "75.5");
            for (int i = 0; i < 12; i++) EngineLoop.Tick(1f / 30f);
            Assert.InRange(deck.m_UnoDecoImg.fillAmount, 0.05f, 0.25f);
            Assert.True(RunUntil(() => env.Global.Get<bool>("full")));
            Assert.Equal(1f, deck.m_UnoDecoImg.fillAmount);
            env.DoString("CS.BRASABEX.Engine.MicrophoneRecordMgr.Inst:StopRecording()");
            Assert.Equal((0f, 0f, 0.0), (deck.m_UnoDecoImg.fillAmount, MainDeckManager.Inst.UnoVolume, VoiceManager.recordVolumeDb));
            Assert.Equal(new[] { "CancelRecord", "StopPlay", "StartRecordNoSaveFile", "StopRecordNoSaveFile" }, native);
        }
    }
}
#endif
