/*
 * Integrates the AppsFlyer SDK as a Unity singleton component. Awake records the instance in Inst
 * and asks Unity for the advertising ID in the background. StartTracking sets the dev key and app
 * ID, sets the customer user ID from the locally saved UUID, starts the SDK and caches the
 * AppsFlyer ID, running only once per init cycle. The static entry points go through Inst, so they
 * need Awake to have run first.
 */
using UnityEngine;
using AppsFlyerSDK;
using Newtonsoft.Json;
using System.Collections.Generic;
using XLua;


[ReflectionUse]
public class AppsFlyerManager : MonoBehaviour
{
    private static string m_AdvertisingId = string.Empty;
    private static string m_AppsFlyerId = string.Empty;
    private bool m_bInited = false;

    public static AppsFlyerManager Inst { get; private set; } = null;

    public static void initAppsFlyer()
    {
        Inst.m_bInited = false;
        AppsFlyer.setAppsFlyerKey("YOUR_APPSFLYER_DEV_KEY");
        m_AppsFlyerId = string.Empty;
        AppsFlyer.setAppID("YOUR_APP_ID");
        Inst.SetCustomerUserId();
        Debugger.LogOutput("~~~~~~~~~~~~~initAppsFlyer:" + m_AppsFlyerId);
    }

    public static void cleanupAppsFlyer()
    {

    }

    public void TrackEvent(string eventName, string eventJsonData)
    {
        // eventJsonData must be a flat JSON object whose values convert to strings, for example
        // {"level":"3"}; nested objects or arrays make the deserialization fail before anything is
        // sent.
        Dictionary<string,string> param = JsonConvert.DeserializeObject<Dictionary<string,string>>(eventJsonData);
        AppsFlyer.trackRichEvent(eventName, param);
    }

    public void SetCustomerUserId()
    {
        AppsFlyer.setCustomerUserID(BRASABEX.Engine.CAppClient.LoadUUIDFromLocal());
    }

    public void StartTracking()
    {
        // m_bInited is set only after AppsFlyer.init, so later calls return here and never start
        // the SDK twice.
        if (Inst.m_bInited)
        {
            return;
        }

        initAppsFlyer();
        AppsFlyer.init("YOUR_APPSFLYER_DEV_KEY", "AppsFlyerTrackerCallbacks");
        // The AppsFlyer ID is read only after AppsFlyer.init, so GetAppsFlyerId returns an empty
        // string until StartTracking has completed once.
        m_AppsFlyerId = AppsFlyer.getAppsFlyerId();
        Inst.m_bInited = true;
    }

    private void Awake()
    {
        Utilities.CheckMultipleInst(Inst);
        Inst = this;
        RequestAdvertisingId();
    }

    private void RequestAdvertisingId()
    {
        Application.RequestAdvertisingIdentifierAsync(
            delegate (string advertisingId, bool trackingEnabled, string error)
            {
                // When the user has limited ad tracking, the stored ID is blanked so callers see
                // an empty string rather than a value they may not use.
                if (trackingEnabled)
                {
                    m_AdvertisingId = advertisingId;
                }
                else 
                {
                    m_AdvertisingId = string.Empty; 
                    Debug.LogErrorFormat("[RequestAdvertisingIdentifierAsync] Fail: {0}; {1};", advertisingId, error);
                }
            });
    }

    public string GetAdvertisingId()
    {
        return m_AdvertisingId;
    }

    public string GetAppsFlyerId()
    {
        return m_AppsFlyerId;
    }
}
