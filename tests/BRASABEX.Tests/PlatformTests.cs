#if START_HOST
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Amazon.S3;
using AppsFlyerSDK;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.UI;
using GooglePlayBilling;
using GooglePlayGames.OurUtils;
using Host;
using UnityEngine;
using UnityEngine.XR.iOS;
using XLua;
using Xunit;
using static BRASABEX.Tests.StartTests;

namespace BRASABEX.Tests
{
    // Platform services (X1-X11): the game's Lua side is a small entry that logs every callback it hears.
    public class PlatformTests : IDisposable
    {
        const string Entry = @"log = ''
local N = CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback
function hear(...)
  for _, name in ipairs({...}) do
    N[name] = function(...)
      local t = {name}
      for i = 1, select('#', ...) do t[#t + 1] = tostring(select(i, ...)) end
      log = log .. table.concat(t, ':') .. ';'
    end
  end
end";
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "platform-" + Guid.NewGuid().ToString("N"));
        readonly RuntimePlatform m_Platform = Application.platform;
        readonly string[] m_Saved = { AmazonS3Client.StorageRoot, Application.persistentDataPath, Application.temporaryCachePath, Application.streamingAssetsPath, Application.advertisingIdentifier };
        readonly List<string> m_Answers = new List<string>();
        static StartSession s_Session;
        LuaEnv m_Lua;

        public PlatformTests()
        {
            EngineLoop.Reset();
            Application.persistentDataPath = Path.Combine(m_Dir, "persistent");
            Application.temporaryCachePath = Path.Combine(m_Dir, "cache");
            Application.streamingAssetsPath = Path.Combine(m_Dir, "StreamingAssets");
            string file = Path.Combine(Utilities.GetStreamingAssetsPath(), XLuaManager.LUA_DIR, XLuaManager.LUA_ENTRY + ".lua");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, Entry);
            m_Lua = XLuaManager.StartUp();
        }

        // Starts the program from its first scene; the listening entry then runs in the program's Lua.
        void Launch()
        {
            s_Session = StartTests.FreshProcess(s_Session, "platform-tests-");
            FirstScene.Load();
            Assert.True(RunUntil(() => StartSession.Launched), s_Session.Report());
            m_Lua = XLuaManager.GetLuaEnv();
            m_Lua.DoString(Entry);
        }

        public void Dispose()
        {
            Application.Quit();
            AmazonS3Client.StorageRoot = m_Saved[0];
            Application.persistentDataPath = m_Saved[1];
            Application.temporaryCachePath = m_Saved[2];
            Application.streamingAssetsPath = m_Saved[3];
            Application.advertisingIdentifier = m_Saved[4];
            foreach (string a in m_Answers)
            {
                AndroidJavaObject.RegisterAnswer(a.Split('#')[0], a.Split('#')[1], null);
            }
            Application.platform = m_Platform;
            EngineLoop.Reset();
            if (Directory.Exists(m_Dir))
            {
                Directory.Delete(m_Dir, true);
            }
        }

        // What the device's Java side answers, for this test only.
        void Java(string cls, string member, Func<object[], object> answer)
        {
            m_Answers.Add(cls + "#" + member);
            AndroidJavaObject.RegisterAnswer(cls, member, answer);
        }

        string Lua(string code, string result = "log")
        {
            m_Lua.DoString(code);
            return m_Lua.Global.Get<string>(result);
        }

        static string Sorted(string log)
        {
            List<string> heard = new List<string>(log.Split(';', StringSplitOptions.RemoveEmptyEntries));
            heard.Sort(StringComparer.Ordinal);
            return string.Join(";", heard);
        }

        static void Frames(int n = 3)
        {
            for (int i = 0; i < n; i++)
            {
                EngineLoop.Tick(1f / 30f);
            }
        }

        static GameObject Scene(string name, params Type[] components)
        {
            GameObject go = new GameObject(name);
            foreach (Type t in components)
            {
                go.AddComponent(t);
            }
            return go;
        }

        // Internal classes of the project, as the scene names them.
        static Type Own(string name)
        {
            return typeof(AdShowManager).Assembly.GetType(name);
        }

        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method).Invoke(target, args);
        }

        static List<PlayFabRequest> PlayFabQueue()
        {
            return new List<PlayFabRequest>((Queue<PlayFabRequest>)typeof(PlayFabCacheManager).GetField("m_Requests", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        }

        // The AR device's session as a fresh process finds it.
        static void ArSession()
        {
            UnityARSessionNativeInterface.ARFrameUpdatedEvent = null;
            UnityARSessionNativeInterface.ARAnchorAddedEvent = null;
            UnityARSessionNativeInterface.ARAnchorRemovedEvent = null;
            UnityARSessionNativeInterface.GetARSessionNativeInterface().HitTestResults.Clear();
        }

        static ARHitTestResult HitAt(Vector3 p)
        {
            return new ARHitTestResult { worldTransform = Matrix4x4.TRS(p, Quaternion.identity, Vector3.one) };
        }

        // X1
        [Fact]
        public void ArModeReportsMappingAndSharesWorldMapThroughS3()
        {
            Launch();
            AmazonS3Client.StorageRoot = Path.Combine(m_Dir, "s3");
            ArSession();
            Lua("hear('AR_OnWorldMapStatusChanged')\nar = CS.ARKitManager.Instance\nar:EnterARMode(true)");
            UnityARSessionNativeInterface.ARAnchorAddedEvent(new ARPlaneAnchor { identifier = "plane1" });
            UnityARSessionNativeInterface.ARFrameUpdatedEvent(new UnityARCamera { worldMappingStatus = ARWorldMappingStatus.ARWorldMappingStatusMapped });
            Lua("planes = ar:GetAnchorPlaneCount()");
            Assert.Equal(1, m_Lua.Global.Get<int>("planes"));
            Assert.Equal("AR_OnWorldMapStatusChanged:ARWorldMappingStatusNotAvailable:ARWorldMappingStatusMapped;", Lua(""));

            Lua("log = ''\nar:UploadWorldMap('42', function(ok, key) log = log .. tostring(ok) .. ':' .. key .. ';' end)");
            Assert.True(RunUntil(() => Lua("") != ""));
            Assert.Matches("^true:42_[-0-9a-f]{36}\\.worldmap;$", Lua(""));
            Lua("ar:DownloadWorldMap(log:sub(6, -2), function(ok) log = 'down:' .. tostring(ok) end)");
            Assert.True(RunUntil(() => Lua("").StartsWith("down")));
            Assert.Equal("down:true", Lua(""));
            UnityARSessionNativeInterface.ARSessionShouldAttemptRelocalization = false;
            Lua("ar:LoadServerWorldMapData()");
            Assert.True(UnityARSessionNativeInterface.ARSessionShouldAttemptRelocalization);
            Assert.NotNull(UnityARSessionNativeInterface.GetARSessionNativeInterface().Configuration.worldMap);
        }

        // X1 rules: a touch on a plane gives Lua the world root once; the centre hit test is polled only while asked.
        [Fact]
        public void ArRootPickingAndCentreRaycast()
        {
            Launch();
            ArSession();
            Lua("hear('AR_OnMasterWorldRootRetrived')\nar = CS.ARKitManager.Instance\nar:EnterARMode(true)\nar:RetriveWorldRoot(CS.UnityEngine.Vector3.zero, CS.UnityEngine.Vector3.zero)");
            Input.Touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(10, 10) });
            Frames(1);
            Assert.Equal("", Lua(""));
            UnityARSessionNativeInterface.GetARSessionNativeInterface().HitTestResults.Add(HitAt(new Vector3(1, 2, 3)));
            Frames(2);
            Assert.Equal("AR_OnMasterWorldRootRetrived:(1.0, 2.0, 3.0):(0.0, 0.0, 0.0);", Lua(""));
            Assert.False(ARKitManager.Instance.GetIsRaycastObject());
            Lua("ar:SetCheckCameraRaycast(true)");
            Frames(1);
            Assert.True(ARKitManager.Instance.GetIsRaycastObject());
            Assert.Equal(new Vector3(1, 2, 3), ARKitManager.Instance.GetRaycastPosition());
        }

        // X1 rules: seat lookups count from 1 on the server side and miss quietly past the table; UI follows a seat.
        [Fact]
        public void ArSeatLookupsAndUiLink()
        {
            Launch();
            GameObject desk = new GameObject("Desk");
            desk.SetActive(false);
            ARDeskPivot pivot = desk.AddComponent<ARDeskPivot>();
            for (int i = 0; i < 2; i++)
            {
                Transform seat = new GameObject("Seat" + i).transform;
                seat.SetParent(desk.transform, false);
                new GameObject("Canvas").transform.SetParent(seat, false);
                GameObject skip = new GameObject("Img_EffectSkip", typeof(UnityEngine.UI.Image));
                skip.transform.SetParent(seat.Find("Canvas"), false);
                pivot._SeatList.Add(seat);
            }
            desk.SetActive(true);
            Lua(@"ar = CS.ARKitManager.Instance
skip = ar:GetSkipImage(2).transform.parent.parent.name
seat = ar:GetARCardParent(1).name
missing = tostring(ar:GetARCardParent(3))
local ui = CS.UnityEngine.GameObject('Label', typeof(CS.UnityEngine.RectTransform))
ar:LinkUIToGameObject(ui.transform, ui, ar:GetARCardParent(2))
linked = ui:GetComponent(typeof(CS.GameObject2UIPos)) ~= nil");
            Assert.Equal("Seat1", m_Lua.Global.Get<string>("skip"));
            Assert.Equal("Seat0", m_Lua.Global.Get<string>("seat"));
            Assert.Equal("nil", m_Lua.Global.Get<string>("missing"));
            Assert.True(m_Lua.Global.Get<bool>("linked"));
        }

        // X2
        [Fact]
        public void AdNetworksLoadShowAndReportToLua()
        {
            Launch();
            Lua(@"hear('OnAdDidLoad', 'OnAdDidFailWithError', 'OnAdOpening', 'OnAdWillLogImpressio', 'OnAdDidClose', 'OnAdMediationAdapterName')
m = CS.AdShowManager.Inst
m:InitializeAd()
ads = m:GetAllAdComponent()
for i = 2, 3 do ads[i]:InitAd(true, 'unit' .. i); ads[i]:TryLoadAd() end");
            Frames();
            Assert.Equal(Sorted("OnAdDidLoad:AdMob;OnAdDidLoad:AudienceNetwork;"), Sorted(Lua("")));
            Lua("log = ''\nfor i = 2, 3 do ads[i]:ShowAd() end");
            Frames();
            Assert.Equal(Sorted("OnAdMediationAdapterName:AdMob;OnAdOpening;OnAdWillLogImpressio;OnAdWillLogImpressio;OnAdDidClose;OnAdDidClose;"), Sorted(Lua("")));
            Lua("log = ''\nvungle = m:GetComponent('VungleRewardedVideoAd')\nvungle:InitAd(true, 'YOUR_FREECOINS_PLACEMENT_ID')\nvungle:TryLoadAd()\nvungle:ShowAd()");
            Frames();
            Assert.Equal("OnAdDidLoad:Vungle;OnAdWillLogImpressio;OnAdDidClose;", Lua(""));
            Assert.Equal("mobileAds: True, appLovin: True, vungleAd: True, admobAd: True, audienceAd: True", Lua("s = m:GetInitStatus()", "s"));
        }

        // X2 rules: consent goes to each SDK as it wants it; Vungle loads its own placements and reports misses.
        [Fact]
        public void AdConsentAndVunglePlacements()
        {
            Application.platform = RuntimePlatform.Android;
            List<string> consent = new List<string>();
            Java("com.zenvalor.tools.GoogleAdConsentUtil", "SetIsUnderAgeOfConsent", a => { consent.Add("under:" + a[0]); return null; });
            Scene("Ads", typeof(AdShowManager), Own("VungleRewardedVideoAd"));
            Lua(@"hear('OnAdDidLoad', 'OnAdDidFailWithError', 'OnAdWillLogImpressio', 'OnAdDidClose')
m = CS.AdShowManager.Inst
m:SetUserConsent(false)
m:SetIsAgeRestrictedUser(true)
m:SetIsUnderAgeOfConsent(true)");
            Assert.Equal("false", AppLovin.HasUserConsent);
            Assert.False(IronSource.Agent.Consent);
            Assert.Equal("true", AppLovin.IsAgeRestrictedUser);
            Assert.Equal(new[] { "under:True" }, consent);

            Component vungle = GameObject.Find("Ads").GetComponent(Own("VungleRewardedVideoAd"));
            Call(vungle, "InitAd", true, "YOUR_DEFAULT_PLACEMENT_ID");
            Call(vungle, "TryLoadAd");
            Frames();
            Call(vungle, "TryLoadAd");
            Call(vungle, "ShowAd");
            Frames();
            Assert.Equal("OnAdDidFailWithError:Vungle is not ready.:Vungle;OnAdDidLoad:Vungle;OnAdWillLogImpressio;OnAdDidClose;", Lua(""));
            Call(vungle, "InitAd", true, "NOT_A_PLACEMENT");
            Call(vungle, "TryLoadAd");
            Frames();
            Assert.EndsWith("OnAdDidFailWithError:Vungle is not ready.:Vungle;OnAdDidFailWithError:Vungle Load Fail:Vungle;", Lua(""));
        }

        // X3: the game's own ad SDK on Android, its Java side answering through the proxies.
        [Fact]
        public void OwnAdSdkRunsOverTheTrackerBridge()
        {
            Application.platform = RuntimePlatform.Android;
            const string tracker = "com.zenvalor.dravoro.tracker.AdTracker";
            List<string> calls = new List<string>();
            Java(tracker, "setGDPR", a => { calls.Add("gdpr:" + a[0]); return null; });
            Java(tracker, "init", a => ((AndroidJavaProxy)a[3]).Invoke("callback", new object[] { 0 }));
            Java(tracker, "preload", a => ((AndroidJavaProxy)a[3]).Invoke("callback", new object[] { 0 }));
            Java(tracker, "showFullAdView", a =>
            {
                foreach (string e in new[] { "onRequestSuccess", "onShowSuccess", "onCompleted", "onAdClicked", "onClosed" })
                {
                    ((AndroidJavaProxy)a[2]).Invoke(e, null);
                }
                return null;
            });
            Java(tracker, "deleteCache", a => { calls.Add("delete:" + a[0]); return null; });
            Scene("Ads", typeof(AdShowManager), typeof(DravoroRewardedVideoAd));
            Frames(1);
            Lua(@"hear('OnAdDidLoad', 'OnAdDidFailWithError', 'OnAdOpening', 'OnAdWillLogImpressio', 'OnAdDidClick', 'OnAdDidClose')
m = CS.AdShowManager.Inst
m:SetGDPR(true)
m:InitializeDravoroAd('channel1')
ad = m:GetAllAdComponent()[4]
ad:InitAd(true, 'place1')
ad:TryLoadAd()");
            Frames();
            Lua("ad:ShowAd()");
            Frames();
            Lua("ad:ClearAd()");
            Assert.Equal("OnAdDidLoad:Dravoro;OnAdOpening;OnAdWillLogImpressio;OnAdDidClick;OnAdDidClose;", Lua(""));
            Assert.Equal(new[] { "gdpr:True", "delete:place1" }, calls);
        }

        // X3 rules: the iOS side calls back by event code; codes out of range are dropped.
        [Fact]
        public void IosAdCallbacksMapEventCodes()
        {
            List<string> seen = new List<string>();
            new TrackerCallback(e => seen.Add("fail:" + e), () => seen.Add("request"), () => seen.Add("shown"), () => seen.Add("done"), () => seen.Add("closed"), () => seen.Add("click"));
            new PreloadCallback(c => seen.Add("preload:" + c));
            foreach (int code in new[] { 5, 4, 3, 2, 1, 0, 6 })
            {
                TrackerCallback.eventcallback(code);
            }
            TrackerCallback.failcallback("no fill");
            foreach (int code in new[] { 2, 1, 0 })
            {
                PreloadCallback.iOSCallback(code);
            }
            Assert.Equal(new[] { "click", "closed", "done", "shown", "request", "fail:no fill", "preload:1", "preload:0" }, seen);
        }

        // X4
        [Fact]
        public void AttributionStartsOnceWithDevKeyAndSendsLuaEvents()
        {
            Application.advertisingIdentifier = "ad-7";
            Scene("AppsFlyer", typeof(AppsFlyerManager));
            Frames(1);
            NativeUtility.SaveUUIDToLocal("device-1");
            Lua("af = CS.AppsFlyerManager.Inst\naf:StartTracking()\naf:TrackEvent('af_purchase', '{\"af_revenue\":\"1.99\"}')");
            NativeUtility.SaveUUIDToLocal("device-2");
            Lua("af:StartTracking()");
            Assert.Equal("YOUR_APPSFLYER_DEV_KEY", AppsFlyer.DevKey);
            Assert.Equal("device-1", AppsFlyer.CustomerUserId);
            Assert.Equal(AppsFlyer.getAppsFlyerId(), Lua("id = af:GetAppsFlyerId()", "id"));
            Assert.Equal("af_purchase", AppsFlyer.Events[AppsFlyer.Events.Count - 1].Key);
            Assert.Equal("1.99", AppsFlyer.Events[AppsFlyer.Events.Count - 1].Value["af_revenue"]);
            Assert.Equal("ad-7", Own("AndroidUtility").GetMethod("GetAdvertisingID_Android").Invoke(null, null));
        }

        // X5: Lua's events wait in the PlayFab queue with the context fields; only title events carry the device id.
        [Fact]
        public void AnalyticsEventsFromLuaAreQueuedWithContext()
        {
            Scene("PlayFab", typeof(PlayFabCacheManager), typeof(PlayFabManager));
            int before = PlayFabQueue().Count;
            Lua("pf = CS.PlayFabManager.Inst\npf:RequestWriteClientPlayerEventForLua('p_ev', {mode = 'ranked'}, 1)\npf:RequestWriteClientTitleEventForLua('t_ev', {mode = 'ranked'}, 0)");
            List<PlayFabRequest> queued = PlayFabQueue().GetRange(before, 2);
            Assert.Equal(PlayFabRequestCategory.ePlayer, queued[0].Category);
            Assert.Equal("p_ev", queued[0].EventName);
            Assert.Equal(new[] { "AppRunTime", "SessionTicket", "VersionName", "mode" }, Keys(queued[0].BodyDic));
            Assert.Equal(PlayFabRequestCategory.eTitle, queued[1].Category);
            Assert.Equal(new[] { "AppRunTime", "SessionTicket", "UniqueDeviceId", "VersionName" }, Keys(queued[1].BodyDic));
        }

        static string[] Keys(Dictionary<string, object> body)
        {
            List<string> keys = new List<string>(body.Keys);
            keys.Sort(StringComparer.Ordinal);
            return keys.ToArray();
        }

        // The shop's managers, with the billing plugin's Java side registered as the start registers it.
        static void Shop()
        {
            GooglePaymentUtil.Install();
            Scene("Shop", typeof(PlayFabCacheManager), typeof(PlayFabManager), typeof(PaymentManager), typeof(PaymentHelperManager));
        }

        // X6: the billing plugin answers unpaid, so a purchase ends in the failure path, nothing is owned and no receipt is
        // kept; once the test makes the plugin's Java side paid, the purchase goes through the success path.
        [Fact]
        public void PurchaseFailsUnpaidAndSucceedsOnlyWhenPaid()
        {
            Shop();
            int before = PlayFabQueue().Count;
            Lua(@"hear('GameShopWnd_OnSendPaymentFail', 'GameShopWnd_OnSendGoolePaySucc', 'GameShopWnd_OnSendReceipt', 'PaymentHelperManager_OnQueryInventoryDetail')
CS.PaymentManager.startPayment('gems_100', 'role9', 'shop')
CS.PaymentHelperManager.startGetProductInfoForGooglePlay({'gems_100', 'gems_500'})
CS.PaymentManager.queryAndConsumeInventory({'gems_100'})
CS.PaymentManager.handleMissingReceipt()
receipt = CS.PaymentManager.GetLocalPurchaseInfo('gems_100')");
            Frames();
            Assert.Equal(Sorted("GameShopWnd_OnSendPaymentFail:3;PaymentHelperManager_OnQueryInventoryDetail:[];"), Sorted(Lua("")));
            Assert.Equal("", m_Lua.Global.Get<string>("receipt"));

            // Test code only: the plugin's Java side as a store that took the money answers, on a later frame.
            AndroidJavaObject.RegisterAnswer(GooglePaymentUtil.JavaClass, "startPayment", a =>
            {
                PlayGamesHelperObject.RunOnGameThread(() => GameObject.Find("Shop").SendMessage("OnGoolePaySucc", "{\"productId\":\"" + a[0] + "\",\"orderId\":\"GPA.1\"}"));
                return null;
            });
            try
            {
                Lua("log = ''\nCS.PaymentManager.startPayment('gems_100', 'role9', 'shop')");
                Frames();
            }
            finally
            {
                GooglePaymentUtil.Install();
            }
            Assert.Equal("GameShopWnd_OnSendGoolePaySucc:{\"productId\":\"gems_100\",\"orderId\":\"GPA.1\"};", Lua(""));
            List<PlayFabRequest> queued = PlayFabQueue().GetRange(before, PlayFabQueue().Count - before);
            Assert.Equal(new[] { "client_app_startpayment", "client_app_google_queryAndConsumeInventory", "client_app_handleMissingReceipt", "client_app_googlepaymentfail", "client_app_startpayment", "client_app_googlepayment_receivereceipt_1" }, queued.ConvertAll(r => r.EventName).ToArray());
            Assert.Equal("3", queued[3].BodyDic["errorcode"]);
        }

        // X6 rules: locks are per product; the App Store's answers are parsed field by field, "fail" and bad JSON give nothing.
        [Fact]
        public void PaymentLocksAndStoreAnswerParsing()
        {
            Shop();
            Lua("CS.PaymentManager.SetPaymentLockStatus('gems_100', 'locked')\na = CS.PaymentManager.GetPaymentLockStatus('gems_100')\nb = CS.PaymentManager.GetPaymentLockStatus('gems_500')");
            Assert.Equal("locked", m_Lua.Global.Get<string>("a"));
            Assert.Equal("", m_Lua.Global.Get<string>("b"));
            Lua("hear('GameShopWnd_OnSendApplePaymentFail', 'GameShopWnd_OnChangeMaskState', 'PaymentHelperManager_OnNotifyGetProductInfoResult')");
            PaymentManager.Inst.SendMessage("OnApplePaymentFail", "{\"errorCode\":\"2\",\"productId\":\"gems_100\"}");
            PaymentManager.Inst.SendMessage("OnApplePaymentFail", "not json");
            PaymentManager.Inst.SendMessage("OnNotifyChangeMaskState", "TRUE");
            PaymentHelperManager.Inst.SendMessage("OnNotifyQueryAppStoreCurrencyResult", "gems_100,1.99,USD,en");
            PaymentHelperManager.Inst.SendMessage("OnNotifyQueryAppStoreCurrencyResult", "fail");
            PaymentHelperManager.Inst.SendMessage("OnNotifyQueryAppStoreCurrencyResult", "gems_100,1.99");
            Assert.Equal("GameShopWnd_OnSendApplePaymentFail:2:gems_100;GameShopWnd_OnChangeMaskState:true;PaymentHelperManager_OnNotifyGetProductInfoResult:gems_100:1.99:USD:en;PaymentHelperManager_OnNotifyGetProductInfoResult::::;PaymentHelperManager_OnNotifyGetProductInfoResult::::;", Lua(""));
        }

        // X7: on Android a missing permission is asked of the system once; its answer reaches every waiting caller, then Lua.
        [Fact]
        public void PermissionRequestWaitsForTheSystemAnswer()
        {
            Application.platform = RuntimePlatform.Android;
            List<object> asked = new List<object>();
            Java("com.zenvalor.tools.Utility", "RequestPermission", a => { asked.Add(a[1]); return null; });
            Lua(@"hear('CClientCardTableMgr_OnClosePermissionServiceWnd', 'PermissionRequestFinished')
local P = CS.BRASABEX.Engine.PermissionServiceMgr.Instance
local mic = CS.PermissionProvider.PermissionRequestCodeEnum.Microphone
for i = 1, 2 do P:RequestPermission(mic, function(ok) log = log .. 'cb' .. i .. ':' .. tostring(ok) .. ';' end) end
can = P:IsPermissionStillCanPopup(mic)");
            Assert.Equal("", Lua(""));
            Assert.Equal(new object[] { 1 }, asked);
            PermissionProvider.Inst.SendMessage("OnRequestPermissionResult", "1,1");
            Assert.Equal("cb1:true;CClientCardTableMgr_OnClosePermissionServiceWnd;PermissionRequestFinished;cb2:true;CClientCardTableMgr_OnClosePermissionServiceWnd;PermissionRequestFinished;", Lua(""));
            Application.platform = RuntimePlatform.LinuxPlayer;
            Lua("log = ''\nCS.BRASABEX.Engine.PermissionServiceMgr.Instance:RequestPermission(CS.PermissionProvider.PermissionRequestCodeEnum.WriteExternalStorage, function(ok) log = 'now:' .. tostring(ok) .. ';' .. log end)");
            Assert.Equal("now:true;CClientCardTableMgr_OnClosePermissionServiceWnd;PermissionRequestFinished;", Lua(""));
        }

        static UniWebView WebView(LuaEnv lua)
        {
            Scene("WebView", typeof(UniWebViewManager));
            lua.DoString("web = CS.UniWebViewManager.Inst\nweb:ShowUniWebView('https://www.cardgame.example/{event}/a.html?x={1}', CS.UnityEngine.Vector4(1, 2, 3, 4), true, false, true, nil)");
            return GameObject.Find("WebView").GetComponent<UniWebView>();
        }

        // X8: the page's bridge messages reach Lua or are answered in the page.
        [Fact]
        public void WebViewRoutesPageMessages()
        {
            Lua(@"hear('UniWebViewManager_OnNotifyWebViewLoadComplete', 'UniWebViewManager_OnNotifySendAppJVToken', 'UniWebViewManager_OnGetOpActivitesTgReward')
CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.UniWebViewManager_FuncGetConsenboxType = function() return 'eu' end");
            UniWebView view = WebView(m_Lua);
            Assert.Equal("file:///android_asset/{event}/a.html?x={1}", view.url);
            Assert.Equal(3, view.insets.bottom);
            Frames();
            view.ReceivedMessage("unisdk-jsbridge://NotifySendAppJVToken?jvtoken=tok%201");
            view.ReceivedMessage("unisdk-jsbridge://NotifyGetTgReward?Type=2&Index=5&GroupId=g1");
            view.ReceivedMessage("unisdk-jsbridge://RequestGetConsentBoxType");
            Assert.Equal("UniWebViewManager_OnNotifyWebViewLoadComplete:;UniWebViewManager_OnNotifySendAppJVToken:tok 1;UniWebViewManager_OnGetOpActivitesTgReward:g1:2:5;", Lua(""));
            Assert.Equal("tok 1", CAppClient.LoadJVTokenFromLocal());
            Assert.Equal("_UnityInvoke_Platform_SendConsentBoxType(\"eu\")", view.EvaluatedScripts[view.EvaluatedScripts.Count - 1]);

            // Sign-ins from the page go through their SDKs, which refuse; the bind confirmations find no account.
            Lua(@"log = ''
hear('UniWebViewManager_OnNotifyiOSAuthResult', 'UniWebViewManager_OnNotifyGPGSAuthResult', 'UniWebViewManager_OnFBLoginFaild', 'UniWebViewManager_OnFBBindAccountConfirm', 'UniWebViewManager_OnIOSGameCenterBindAccountConfirm', 'UniWebViewManager_OnReceiveGPGSAuthCode', 'UniWebViewManager_OnReceiveGameCenterVerifyReceipt', 'UniWebViewManager_OnFBLoginSucced')");
            foreach (string path in new[] { "iOSAuthRequest", "RequestBindGPGS", "RequestChangeBindFB", "RequestBindFBConfirm", "RequestBindiOSGameCenterConfirm" })
            {
                view.ReceivedMessage("unisdk-jsbridge://" + path);
            }
            Frames();
            Assert.Equal(Sorted("UniWebViewManager_OnFBBindAccountConfirm:;UniWebViewManager_OnIOSGameCenterBindAccountConfirm:;UniWebViewManager_OnNotifyiOSAuthResult:1:false;UniWebViewManager_OnNotifyGPGSAuthResult:2:false;UniWebViewManager_OnFBLoginFaild:3:false:No Facebook account can sign in on this device;"), Sorted(Lua("")));

            view.ReceivedMessage("unisdk-jsbridge://NotifyCloseUniWebView");
            Frames(1);
            Assert.True(GameObject.Find("WebView").GetComponent<UniWebView>() == null);
        }

        // X8 rules: pages Lua keeps remote are not mapped, other schemes are ignored.
        [Fact]
        public void WebViewKeepsRemotePagesAndIgnoresForeignSchemes()
        {
            Lua("CS.BRASABEX.Engine.Common.XLuaManager.notifyCallback.UniWebViewManager_FuncIsUrlInWeb = function(url) return true end\nhear('UniWebViewManager_OnNotifyRequestSwitchAccount')");
            UniWebView view = WebView(m_Lua);
            Assert.Equal("https://www.cardgame.example/{event}/a.html?x={1}", view.url);
            view.ReceivedMessage("other://RequestSwitchAccount");
            Assert.Equal("", Lua(""));
        }

        // X8: a captcha image from the server is recoloured as UIManager loads it.
        [Fact]
        public void CaptchaImageIsRecolouredOnLoad()
        {
            byte[] png = new byte[24];
            new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }.CopyTo(png, 0);
            png[19] = 2;
            png[23] = 1;
            IntPtr buf = Marshal.AllocHGlobal(png.Length);
            Marshal.Copy(png, 0, buf, png.Length);
            Texture2D tex = new Texture2D(1, 1);
            UIManager.UpdateTexture2DData(tex, buf, png.Length);
            Marshal.FreeHGlobal(buf);
            Assert.Equal(2, tex.width);
            Assert.Equal(new Color(1, 1, 1, 1), tex.GetPixel(1, 0));
            Texture2D alpha = new Texture2D(1, 1, TextureFormat.Alpha8, false);
            Assert.False(CTextureUtility.DisturbCaptchaImage(alpha, 0xFFFFFF, 0));
        }

        // X9: brightness goes to the activity's window on the UI thread; NativeUtility fronts the Java utility on Android only.
        [Fact]
        public void BrightnessAndDeviceUtilitiesGoThroughJava()
        {
            Application.platform = RuntimePlatform.Android;
            AndroidJavaObject window = new AndroidJavaObject("android.view.Window");
            AndroidJavaObject attributes = new AndroidJavaObject("android.view.WindowManager$LayoutParams");
            Java("com.unity3d.player.UnityPlayer", "currentActivity", a => new AndroidJavaObject("android.app.Activity"));
            Java("android.app.Activity", "runOnUiThread", a => { ((AndroidJavaRunnable)a[0])(); return null; });
            Java("android.app.Activity", "getWindow", a => window);
            Java("android.view.Window", "getAttributes", a => attributes);
            Java("com.zenvalor.tools.Utility", "IsSureNotch", a => true);
            Java("com.zenvalor.tools.Utility", "SaveJVTokenToLocal", a => { window.Set("token", (string)a[0]); return null; });
            Lua(@"local B = CS.AndroidBrightness
B.SetScreenBrightness(3)
high = B.GetScreenBrightness()
B.SetScreenBrightness(0)
low = B.GetScreenBrightness()
B.RestoreScreenBrightness()
restored = B.GetScreenBrightness()
notch = CS.NativeUtility.DetectDeviceWithNotch()
CS.NativeUtility.SaveJVTokenToLocal('jv1')");
            Assert.Equal(1f, m_Lua.Global.Get<float>("high"));
            Assert.Equal(0.01f, m_Lua.Global.Get<float>("low"));
            Assert.Equal(-1f, m_Lua.Global.Get<float>("restored"));
            Assert.True(m_Lua.Global.Get<bool>("notch"));
            Assert.Equal("jv1", window.Get<string>("token"));
            Assert.Equal("", PlayerPrefs.GetString("Native_JVToken", ""));
            Application.platform = RuntimePlatform.LinuxPlayer;
            NativeUtility.SaveJVTokenToLocal("jv2");
            Assert.Equal("jv2", NativeUtility.LoadJVTokenFromLocal());
            Assert.Equal("jv1", window.Get<string>("token"));
        }

        // X9 rules: the SD-card id file wins over the device's stored id, which wins over a new one; each winner is stored.
        [Fact]
        public void ExternalDeviceIdFallsBackToLocalThenNew()
        {
            Application.platform = RuntimePlatform.Android;
            string sd = Path.Combine(m_Dir, "sd"), local = "";
            Java("com.zenvalor.tools.Utility", "GetAbosolutePath", a => sd);
            Java("com.zenvalor.tools.Utility", "HasPermission", a => true);
            Java("com.zenvalor.tools.Utility", "LoadUUIDFromLocal", a => local);
            Java("com.zenvalor.tools.Utility", "SaveUUIDToLocal", a => local = (string)a[0]);
            const string load = "CS.BRASABEX.Engine.CAppClient.LoadUUIDFromExternal(function(id) log = id end)";
            string fresh = Lua(load);
            Assert.False(string.IsNullOrEmpty(fresh));
            Assert.Equal(fresh, local);
            local = "local-1";
            Assert.Equal("local-1", Lua(load));
            Lua("CS.BRASABEX.Engine.CAppClient.SaveUUIDToExternal('ext-1', function(ok) end)");
            Assert.Equal("ext-1", File.ReadAllText(Path.Combine(sd, "Uno/Uno_Cache.txt")));
            Assert.Equal("ext-1", Lua(load));
            Assert.Equal("ext-1", local);
        }

        // X10: role ids go through the cipher and back under both key sets; a leading 0 in the cipher text stays.
        [Fact]
        public void RoleIdCipherRoundTrips()
        {
            FieldInfo reporter = typeof(HockeyCrashReporter).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static);
            Application.platform = RuntimePlatform.Android;
            Java("com.zenvalor.tools.Utility", "GetPackageChannel", a => "UseDrpf");
            reporter.SetValue(null, null);
            try
            {
                Lua("local G = CS.BRASABEX.Engine.GDPRUtility\ne = G.EncryptRoleId(9123456)\nd = G.DecryptRoleId(e)");
                Assert.Equal(("0876543", 9123456d), (m_Lua.Global.Get<string>("e"), m_Lua.Global.Get<double>("d")));
                reporter.SetValue(null, null);
                Application.platform = RuntimePlatform.LinuxPlayer;
                Assert.Equal("95", GDPRUtility.EncryptRoleId(95));
                Assert.Equal(95d, GDPRUtility.DecryptRoleId("95"));
            }
            finally
            {
                reporter.SetValue(null, null);
            }
        }

        // X11: the native date picker answers the Lua callback once; the program's push and profiling managers are found from Lua.
        [Fact]
        public void DatePickerPushAndProfilingHooks()
        {
            Launch();
            Lua("CS.PlatformPluginsManager.Instance:PickDate('', function(d) log = log .. d .. ';' end)\nCS.FCMManager.Inst:initFCM()\ndev = CS.UWAManager.Instance:IsDevelopmentBuild()");
            GameObject picker = GameObject.Find("PlatformPluginsManager");
            picker.SendMessage("OnRecieveDateTime", "2001-02-03");
            picker.SendMessage("OnRecieveDateTime", "2001-02-04");
            Assert.Equal("2001-02-03;", Lua(""));
            Assert.Equal(Debug.isDebugBuild, m_Lua.Global.Get<bool>("dev"));
            UnityEngine.SceneManagement.SceneManager.LoadScene("Game");
            Frames(1);
            Assert.True(UWAManager.Instance != null);
        }
    }
}
#endif
