/*
 * Runs the launch splash sequence: it hides the launch UI, records the first-ever activation time,
 * fades a logo in and out, and meanwhile loads a default font from an asset bundle and polls for
 * the PlayFab login to finish. DoLaunchAni is the driver: after the fade it waits on the font and
 * login coroutines through their fields, which each coroutine sets to null when it ends. It then
 * loads languages and local data, runs the OBB check on Android OBB packages, and finally calls
 * StartLaunch on the patch window.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using BRASABEX.Engine;
using System;

public class CLaunchCtrl : MonoBehaviour
{
    [SerializeField] private RawImage m_Calvirel163Logo;
    [SerializeField] private CLaunchPatchWnd m_LaunchWnd;
    [SerializeField] private CLaunchProgressBar m_LaunchProgressBar;
    private Coroutine m_LoadFontCoroutine;
    Coroutine m_LoginPlayFabCo;
    WaitForSeconds shortWait = new WaitForSeconds(1.5f);
    public static CLaunchCtrl Inst = null;

    public const string JF_GAMEID = "JF_GAMEID";
    public const string JF_OPEN_LOG_URL = "JF_OPEN_LOG_URL";
    public const string JF_PAY_LOG_URL = "JF_PAY_LOG_URL";
    public const string JF_LOG_KEY = "JF_LOG_KEY";
    private Dictionary<string, Dictionary<string, string>> m_LanguageDirtionary;
    IGooglePlayObbDownloader m_obbDownloader;
    /// <summary>
    /// Returns an empty string when the table is null or the language or key is missing, so callers
    /// never get null or an exception from a lookup.
    /// </summary>
    public string GetLanguage_String(string language, string key)
    {
        string result = string.Empty;
        if (null != m_LanguageDirtionary 
            && m_LanguageDirtionary.ContainsKey(language)
            && m_LanguageDirtionary[language].ContainsKey(key))
        {
            result = Convert.ToString(m_LanguageDirtionary[language][key]);
        }
        return result;
    }

    void Awake()
    {
        // The check runs before Inst is overwritten, so it still sees any earlier instance.
        Utilities.CheckMultipleInst(Inst);
        Inst = this;

        // Everything starts hidden; StartSplash turns on only the logo, and DoLaunchAni shows the
        // window and progress bar after the fade.
        m_Calvirel163Logo.gameObject.SetActive(false);
        m_LaunchWnd.gameObject.SetActive(false);
        m_LaunchProgressBar.gameObject.SetActive(false);

        PatchMgr.Inst.StartGameTime = DateTime.Now;
        PatchMgr.Inst.StartActivateTime = 0;
        StartActivatGame();
        StartSplash();
    }

    /// <summary>
    /// Subtracts the Unix epoch converted to local time, so a local DateTime gives seconds since
    /// the epoch; for example, local midnight on 1970-01-02 gives 86400.
    /// </summary>
    public static uint ConvertToTimestamp(DateTime value)
    {
        //create Timespan by subtracting the value provided from
        //the Unix Epoch
        TimeSpan span = (value - new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime());

        //return the total seconds (which is a UNIX timestamp)
        return (uint)span.TotalSeconds;
    }

    /// <summary>
    /// Sets StartActivateTime only on the first launch on this device, then stores the "activated"
    /// flag so later launches leave it at the 0 that Awake set.
    /// </summary>
    public void StartActivatGame()
    {
        try
        {
            if (PatchMgr.Inst.StartGameTime.Equals(DateTime.MinValue))
            {
                return;
            }
            uint activated = (uint)PlayerPrefs.GetInt("activated", 0);
            if (activated == 1)
            {
                return;
            }
            PatchMgr.Inst.StartActivateTime = ConvertToTimestamp(PatchMgr.Inst.StartGameTime);
            PlayerPrefs.SetInt("activated", 1);
        }
        catch
        {

        }
    }

    void OnDestroy()
    {
        Inst = null;
    }

    void StartSplash()
    {
		TimeTracker.Instance.TraceEvent("StartSplash begin");
        Application.backgroundLoadingPriority = ThreadPriority.High;
        ResetColor();
        Application.targetFrameRate = 30;
        m_Calvirel163Logo.gameObject.SetActive(true);
        StartCoroutine(DoLaunchAni());
        m_LoadFontCoroutine = StartCoroutine(LoadDefaultFont("assets/res/ui/font/arial.ttf", OnLoadFontFinish));
        m_LoginPlayFabCo = StartCoroutine(TryLoginPlayFab());
		TimeTracker.Instance.TraceEvent("StartSplash end");
    }

    /// <summary>
    /// Polls every 0.1 seconds until the login manager reports it is initialised, or until the
    /// summed wait passes the manager's timeout; for example, a timeout of 5 ends after about 51
    /// polls.
    /// </summary>
    public IEnumerator TryLoginPlayFab()
    {
		TimeTracker.Instance.TraceEvent("Login PlayFab begin");
        bool isConnected = false;
        float sumTime = 0f;
        float stepTime = 0.1f;
        while (true)
        {
            yield return new WaitForSeconds(stepTime);

            // check finish
            if (PlayFabLoginManager.Inst.IsInited())
            {
                isConnected = true;
                break;
            }

            // check timeout
            sumTime += stepTime;
            if (sumTime > PlayFabLoginManager.PLAYFAB_MAX_CONNECT_TIMEOUT)
            {
                isConnected = false;
                break;
            }
        }
        yield return null;

        // StartCoroutine runs this body up to its first yield before returning, so
        // m_LoginPlayFabCo is already set here; clearing it is the signal DoLaunchAni waits for.
        StopCoroutine(m_LoginPlayFabCo);
        m_LoginPlayFabCo = null;
        TimeTracker.Instance.TraceEvent(string.Format("Login PlayFab end, result: {0}", isConnected));
    }

    void ResetColor()
    {
        Color m_Color = m_Calvirel163Logo.color;
        m_Color.a = 1f;
        m_Calvirel163Logo.color = m_Color;
    }

    private void OnLoadFontFinish(Font font)
    {
        m_LaunchWnd.Init(font);
    }

    IEnumerator DoLaunchAni()
    {
		TimeTracker.Instance.TraceEvent("DoLaunchAni begin");

        // The logo colour is written before each step, so the fade-in shows alpha 0, 0.1 and so on
        // for about ten frames, then is pinned to 1. The fade-out steps down by 0.1 until alpha is
        // 0.03 or less.
        yield return m_LaunchWnd.WarmUpBackground();
        
        Color m_Color = m_Calvirel163Logo.color;
        m_Color.a = 0f;
        while (m_Color.a < 1f)
        {
            m_Calvirel163Logo.color = m_Color;
            m_Color.a += 0.1f;
            yield return null;
        }
        m_Color.a = 1f;
        m_Calvirel163Logo.color = m_Color;
        yield return shortWait;
        while (m_Color.a > 0.03f)
        {
            m_Color.a -= 0.1f;
            m_Calvirel163Logo.color = m_Color;
            yield return null;
        }
        m_Calvirel163Logo.gameObject.SetActive(false);

        TimeTracker.Instance.TraceEvent("Wait For Coroutines...");
        // Waiting for the font first ensures m_LaunchWnd.Init has run, if a font was found, before
        // the window is shown.
        if (null != m_LoadFontCoroutine)
        {
            yield return m_LoadFontCoroutine;
        }
        TimeTracker.Instance.TraceEvent("Load Font Coroutine Finish");

        m_LaunchWnd.gameObject.SetActive(true);
        m_LaunchProgressBar.gameObject.SetActive(true);

        yield return StartCoroutine(m_LaunchWnd.LoadLanguagesData());

        yield return StartCoroutine(PatchMgr.Inst.LoadLocalData(() =>
        {
            m_LaunchWnd.LocalData = PatchMgr.Inst.GetLocalData();
            PatchMgr.Inst.GetLocalData().LoadDefaultValue();
        }));

        if (AndroidUtility.IsAndroidOBBPackage())
        {
            m_LaunchWnd.CheckAndroidOBB();
            while (m_LaunchWnd.OBBCheckStatus != EnumOBBCheckStatus.Done)
            {
                yield return null;
            }
        }

        // The login coroutine clears this field when it ends, so this loop also ends when the
        // login times out.
        while (null != m_LoginPlayFabCo)
        {
            yield return null;
        }
        TimeTracker.Instance.TraceEvent("Login PlayFab Coroutine Finish");

        m_LaunchWnd.StartLaunch();
		TimeTracker.Instance.TraceEvent("DoLaunchAni end");
    }

    public IEnumerator LoadDefaultFont(string path, System.Action<Font> OnLoadFinish)
    {
        path = path.ToLower();
        yield return StartCoroutine(LoadFromBundle(path, OnLoadFinish));
        // Clearing the field tells DoLaunchAni that loading is finished, whether or not a font was
        // found.
        m_LoadFontCoroutine = null;
    }

    /// <summary>
    /// Only traces the same begin and end events around a one-frame wait; it never calls
    /// OnLoadFinish.
    /// </summary>
    public IEnumerator LoadFromResource(string path, System.Action<Font> OnLoadFinish)
    {
        TimeTracker.Instance.TraceEvent("Load default font begin");
        yield return null;
        TimeTracker.Instance.TraceEvent("Load default font end");
    }

    public IEnumerator LoadFromBundle(string path, System.Action<Font> OnLoadFinish)
    {
        TimeTracker.Instance.TraceEvent("Load default font begin");
        string basePath = Application.streamingAssetsPath;
        // The lower-cased path is used both for the bundle file under StreamingAssets and as the
        // asset name inside it.
        string bundlepath = basePath + "/" + path + ".assetbundle";
        var www = AssetBundle.LoadFromFileAsync(bundlepath);
        yield return www;
        AssetBundle bundle = www.assetBundle;
        if (bundle != null)
        {
            Font font = bundle.LoadAsset(path, typeof(Font)) as Font;
            if (font != null)
            {
                OnLoadFinish(font);
            }
            // Unload(false) releases the bundle but keeps the loaded font usable, so the window's
            // font stays valid.
            bundle.Unload(false);
        }
        TimeTracker.Instance.TraceEvent("Load default font end");
    }
}
