/*
 * Rewarded video through the game's own ad and tracker SDK: AdEngine on Android, AdEngineForIOS on
 * iOS. The consent flags of AdShowManager go to the SDK at start-up. Results come back through the
 * InitializeListener, PreloadCallback and TrackerCallback bridges and reach Lua, on the game
 * thread, as the same notifyCallback ad events as the other providers, under the name "Dravoro".
 */
using System;
using GooglePlayGames.OurUtils;
using UnityEngine;
using BRASABEX.Engine.Common;
using XLua;

public class DravoroRewardedVideoAd : MonoBehaviour, AdShowInterface
{
    private const string AdType = "Dravoro";
    private const string AppId = "YOUR_DRAVORO_APP_ID";

    // Native code keeps only function pointers, so the delegates are held here.
    private static readonly InitializeListener.AEInitCallback s_InitCallback = OnInitResultIOS;
    /// <summary>
    /// Static readonly fields keep these delegates alive as long as the type lives; the iOS calls
    /// below receive these fields, not fresh delegates.
    /// </summary>
    private static readonly PreloadCallback.AEMDLCallback s_PreloadCallback = PreloadCallback.iOSCallback;
    private static readonly TrackerCallback.AEADEventCallback s_EventCallback = TrackerCallback.eventcallback;
    private static readonly TrackerCallback.AEADFailCallback s_FailCallback = TrackerCallback.failcallback;
    /// <summary>
    /// The instance that the static iOS init callback forwards to; Initialize sets it, and
    /// OnDestroy clears it only if it still points here.
    /// </summary>
    private static DravoroRewardedVideoAd s_Inst;

    private AdEngine m_Engine;
    private string m_PlacementId;
    private bool m_IsOfficial;
    /// <summary>
    /// True once a preload reported success; ShowAd clears it before showing, so each load allows
    /// one show.
    /// </summary>
    private bool m_IsLoaded;

    /// <summary>
    /// OnInitResult sets it true only for code 0, and OnDestroy clears it; while it is false,
    /// TryLoadAd fails at once and ClearAd skips the SDK.
    /// </summary>
    public bool Initialized { get; set; }

    private static bool IsAndroid
    {
        get { return Application.platform == RuntimePlatform.Android; }
    }

    private static bool IsIOS
    {
        get { return Application.platform == RuntimePlatform.IPhonePlayer; }
    }

    /// <summary>
    /// Must run before TryLoadAd. The consent flags go to the SDK before init is called, and each
    /// flag is false when AdShowManager.Inst is null.
    /// </summary>
    public void Initialize(string channelId)
    {
        s_Inst = this;
        AdShowManager manager = AdShowManager.Inst;
        bool gdpr = manager != null && manager.GDPRFlag;
        bool adult = manager != null && manager.AdultFlag;
        Debugger.LogOutput("~~~~~~~~~~~~~~Dravoro ad Initialize." + channelId + ";" + gdpr + ";" + adult, this);
        if (IsAndroid)
        {
            // Reuses the same engine object when Initialize is called again.
            if (m_Engine == null)
                m_Engine = new AdEngine();
            m_Engine.setGDPR(gdpr);
            m_Engine.setAdult(adult);
            m_Engine.init(AppId, channelId, new InitializeListener(OnInitResult));
        }
        else if (IsIOS)
        {
            AdEngineForIOS.setGDPR(gdpr);
            AdEngineForIOS.setAdult(adult);
            AdEngineForIOS.initWithAppId(AppId, channelId, s_InitCallback);
        }
        else
        {
            Debugger.LogOutput("~~~~~~~~~~~~~~Dravoro ad is not supported on " + Application.platform, this);
        }
    }

    /// <summary>
    /// Native iOS code can only call a static function, so this entry point forwards the code to
    /// the current instance and drops it when none is set.
    /// </summary>
    [MonoPInvokeCallback(typeof(InitializeListener.AEInitCallback))]
    private static void OnInitResultIOS(int code)
    {
        if (s_Inst != null)
            s_Inst.OnInitResult(code);
    }

    private void OnInitResult(int code)
    {
        Debugger.LogOutput("~~~~~~~~~~~~~~Dravoro ad init result: " + code);
        // Any nonzero code leaves the ad unusable until an init result of 0 arrives.
        Initialized = code == 0;
    }

    /// <summary>
    /// Only stores the settings and forgets any earlier load; nothing is requested until TryLoadAd.
    /// </summary>
    public void InitAd(bool isOfficial, string placementID)
    {
        m_IsOfficial = isOfficial;
        m_PlacementId = placementID;
        m_IsLoaded = false;
    }

    public void TryLoadAd()
    {
        Debugger.LogOutput("~~~~~~~~~~~~~~Dravoro RewardedVideo TryLoadAd." + m_PlacementId + ";" + m_IsOfficial);
        // This failure goes to Lua directly on the calling thread, without RunOnGameThread.
        if (!Initialized || string.IsNullOrEmpty(m_PlacementId))
        {
            NotifyFail("Dravoro ad is not ready.");
            return;
        }
        // An ad already in the SDK cache is handled as a successful preload with code 0, and no
        // request is made.
        if (IsCached())
        {
            OnPreloaded(0);
            return;
        }
        PreloadCallback callback = new PreloadCallback(OnPreloaded);
        // Any platform other than Android takes the iOS branch here.
        if (IsAndroid)
            m_Engine.preload(m_PlacementId, callback);
        else
            AdEngineForIOS.cacheAdVideoWithPlacementId(m_PlacementId, s_PreloadCallback);
    }

    private bool IsCached()
    {
        if (IsAndroid)
            return m_Engine.isLoaded(m_PlacementId);
        return AdEngineForIOS.checkCacheAdDataWithPlacementId(m_PlacementId);
    }

    /// <summary>
    /// SDK results are queued with RunOnGameThread, so the loaded flag and the Lua call both change
    /// on the game thread.
    /// </summary>
    private void OnPreloaded(int errorCode)
    {
        PlayGamesHelperObject.RunOnGameThread(() =>
        {
            m_IsLoaded = errorCode == 0;
            if (!m_IsLoaded)
            {
                NotifyFail("Dravoro load fail: " + errorCode);
                return;
            }
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdDidLoad != null)
                XLuaManager.notifyCallback.OnAdDidLoad(AdType);
        });
    }

    /// <summary>
    /// The load is consumed before showing, so a second ShowAd without a new TryLoadAd is refused
    /// with only an error log and no Lua event.
    /// </summary>
    public void ShowAd()
    {
        if (!m_IsLoaded)
        {
            Debugger.LogError("~~~~~~~~~~~~~~Dravoro RewardedVideo Play Fail. not loaded; " + m_PlacementId, this);
            return;
        }
        m_IsLoaded = false;
        TrackerCallback callback = new TrackerCallback(OnShowFailed, OnRequestSuccess, OnShown, OnCompleted, OnClosed, OnClicked);
        if (IsAndroid)
            m_Engine.showFullAdView(m_PlacementId, callback);
        else
            AdEngineForIOS.showAdVideoWithPlacementId(m_PlacementId, s_EventCallback, s_FailCallback);
    }

    private void OnShowFailed(string error)
    {
        PlayGamesHelperObject.RunOnGameThread(() => NotifyFail(error));
    }

    private void OnRequestSuccess()
    {
        Debugger.LogOutput("~~~~~~~~~~~~~~Dravoro RewardedVideo request success.");
    }

    private void OnShown()
    {
        Notify(n => n.OnAdOpening);
    }

    /// <summary>
    /// A completed video reaches Lua as OnAdWillLogImpressio.
    /// </summary>
    private void OnCompleted()
    {
        Notify(n => n.OnAdWillLogImpressio);
    }

    private void OnClosed()
    {
        Notify(n => n.OnAdDidClose);
    }

    private void OnClicked()
    {
        Notify(n => n.OnAdDidClick);
    }

    /// <summary>
    /// pick chooses which handler fires. It runs on the game thread, so it reads the handler set
    /// current at that moment; a missing notifyCallback or a missing handler fires nothing.
    /// </summary>
    private static void Notify(Func<LuaNotifyHandler, Action> pick)
    {
        PlayGamesHelperObject.RunOnGameThread(() =>
        {
            Action action = XLuaManager.notifyCallback != null ? pick(XLuaManager.notifyCallback) : null;
            if (action != null)
                action();
        });
    }

    /// <summary>
    /// Runs on whichever thread calls it; the SDK show-failure path reaches it through
    /// RunOnGameThread.
    /// </summary>
    private void NotifyFail(string error)
    {
        Debugger.LogOutput("~~~~~~~~~~~~~~Dravoro RewardedVideo fail: " + error);
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.OnAdDidFailWithError != null)
            XLuaManager.notifyCallback.OnAdDidFailWithError(error, AdType);
    }

    /// <summary>
    /// The SDK cache is deleted only when a placement is set and init succeeded, but the loaded
    /// flag is reset in every case.
    /// </summary>
    public void ClearAd()
    {
        if (!string.IsNullOrEmpty(m_PlacementId) && Initialized)
        {
            if (IsAndroid)
                m_Engine.deleteCache(m_PlacementId);
            else
                AdEngineForIOS.deleteCacheAdDataWithPlacementId(m_PlacementId);
        }
        m_IsLoaded = false;
    }

    public string GetAdType()
    {
        return AdType;
    }

    /// <summary>
    /// The static instance is cleared first, so a later iOS init callback finds no destroyed
    /// object; the SDK is released only when init succeeded.
    /// </summary>
    private void OnDestroy()
    {
        if (s_Inst == this)
            s_Inst = null;
        if (!Initialized)
            return;
        if (IsAndroid)
            m_Engine.destroy();
        else if (IsIOS)
            AdEngineForIOS.destroy();
        Initialized = false;
    }
}
