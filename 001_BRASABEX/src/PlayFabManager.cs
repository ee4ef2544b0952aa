/*
 * Adds shared context fields to analytics event bodies and hands each event to
 * PlayFabCacheManager, tagged as a player or title event. Two entry points serve C# callers, who
 * pass a dictionary. Two serve Lua callers, who pass a table that is first copied into a new
 * dictionary. Every body gets VersionName, SessionTicket and AppRunTime, and title events also get
 * UniqueDeviceId. The single component instance is reached through Inst once Awake has run.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using BRASABEX.Engine;

[ReflectionUse]
public class PlayFabManager : MonoBehaviour {


    /// <summary>
    /// Assigned only in Awake, so it is null until the component has awoken.
    /// </summary>
    public static PlayFabManager Inst { get; private set; }

    void Awake() {

        // Runs before Inst is reassigned, so the check sees any earlier instance.
        Utilities.CheckMultipleInst(Inst);

        Inst = this;
    }

    /// <summary>
    /// write client-side player event in C#
    /// eventName: at most 1024 characters
    /// bodyDic: at most 1024 characters and 100 pairs of K/V
    /// about SessionTicket:
    /// https://docs.microsoft.com/en-us/gaming/playfab/features/analytics/kpis/dau-wau-mau#playfab-login-web-api
    /// https://playfab.github.io/sdks/CSharp/html/docs_api_events.htm#WriteClientPlayerEvent
    /// https://docs.microsoft.com/en-us/gaming/playfab/features/analytics/events/player-event-triggered-apis#playstream-example-json-payload
    /// </summary>
    public void RequestWriteClientPlayerEventForCSharp(string eventName, Dictionary<string, object> bodyDic) {
        // Writes into the caller's own dictionary, so the caller sees these keys afterwards, and
        // any values it had stored under the same keys are replaced.
        bodyDic["VersionName"] = Extensions.GetVersionName();
        bodyDic["SessionTicket"] = PlayFabLoginManager.PLAYFAB_SDK_SESSION_TICKET;
        // AppRunTime is the current clock value minus the stored start stamp, e.g. a start stamp
        // of 1,000,000 and a current value of 1,045,000 give 45,000.
        bodyDic["AppRunTime"] = Utilities.GetClientUTCTimeMillisecond() - PlayFabLoginManager.APP_START_TIME_STAMP;
        PlayFabCacheManager._Inst.AddRequest(PlayFabRequestCategory.ePlayer, eventName, bodyDic);
    }

    /// <summary>
    /// write client-side player event in Lua
    /// eventName: at most 1024 characters
    /// bodyInfo: at most 1024 characters and 100 pairs of K/V
    /// </summary>
    public void RequestWriteClientPlayerEventForLua(string eventName, LuaTable bodyInfo, int bodyLength) {
        Dictionary<string, object> bodyDic = new Dictionary<string, object>();
        // bodyLength only gates the copy: a null table, or a length of zero or less, yields a body
        // holding just the context fields. Its exact value is never compared with the table's real
        // size.
        if (bodyInfo == null) bodyLength = 0;
        // Keys are copied as the table yields them, and the context fields written below overwrite
        // any Lua entry with the same name.
        if (bodyLength > 0) bodyInfo.ForEach<string, object>((key, value) => { bodyDic.Add(key, value); });

        bodyDic["VersionName"] = Extensions.GetVersionName();
        bodyDic["SessionTicket"] = PlayFabLoginManager.PLAYFAB_SDK_SESSION_TICKET;
        bodyDic["AppRunTime"] = Utilities.GetClientUTCTimeMillisecond() - PlayFabLoginManager.APP_START_TIME_STAMP;
        PlayFabCacheManager._Inst.AddRequest(PlayFabRequestCategory.ePlayer, eventName, bodyDic);
    }

    /// <summary>
    /// write client-side title event in C#
    /// eventName: at most 1024 characters
    /// bodyDic: at most 1024 characters and 100 pairs of K/V
    /// https://playfab.github.io/sdks/CSharp/html/docs_api_events.htm#WriteTitleEvent
    /// </summary>
    public void RequestWriteClientTitleEventForCSharp(string eventName, Dictionary<string, object> bodyDic) {
        bodyDic["VersionName"] = Extensions.GetVersionName();
        bodyDic["SessionTicket"] = PlayFabLoginManager.PLAYFAB_SDK_SESSION_TICKET;
        bodyDic["AppRunTime"] = Utilities.GetClientUTCTimeMillisecond() - PlayFabLoginManager.APP_START_TIME_STAMP;
        // Only title events carry the value from CAppClient.LoadUUIDFromLocal; player events never
        // include it.
        bodyDic["UniqueDeviceId"] = CAppClient.LoadUUIDFromLocal();
        // Apart from UniqueDeviceId, the only difference from the player-event path is the eTitle
        // category passed here.
        PlayFabCacheManager._Inst.AddRequest(PlayFabRequestCategory.eTitle, eventName, bodyDic);
    }

    /// <summary>
    /// write client-side title event in Lua
    /// eventName: at most 1024 characters
    /// bodyInfo: at most 1024 characters and 100 pairs of K/V
    /// https://playfab.github.io/sdks/CSharp/html/docs_api_events.htm#WriteTitleEvent
    /// </summary>
    public void RequestWriteClientTitleEventForLua(string eventName, LuaTable bodyInfo, int bodyLength) {
        Dictionary<string, object> bodyDic = new Dictionary<string, object>();
        if (bodyInfo == null) bodyLength = 0;
        if (bodyLength > 0) bodyInfo.ForEach<string, object>((key, value) => { bodyDic.Add(key, value); });

        bodyDic["VersionName"] = Extensions.GetVersionName();
        bodyDic["SessionTicket"] = PlayFabLoginManager.PLAYFAB_SDK_SESSION_TICKET;
        bodyDic["AppRunTime"] = Utilities.GetClientUTCTimeMillisecond() - PlayFabLoginManager.APP_START_TIME_STAMP;
        bodyDic["UniqueDeviceId"] = CAppClient.LoadUUIDFromLocal();
        PlayFabCacheManager._Inst.AddRequest(PlayFabRequestCategory.eTitle, eventName, bodyDic);
    }
}
