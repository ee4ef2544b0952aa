using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;

public class PlayFabRequest
{
    public PlayFabRequest()
    {
    }

    public PlayFabRequest(PlayFabRequestCategory category, string eventName, Dictionary<string, object> bodyDic)
    {
        m_Category = category;
        m_EventName = eventName;
        m_BodyDic = bodyDic;
    }

    public PlayFabRequestCategory Category
    {
        get
        {
            return m_Category;
        }
        set
        {
            m_Category = value;
        }
    }

    public string EventName
    {
        get
        {
            return m_EventName;
        }
        set
        {
            m_EventName = value;
        }
    }

    public Dictionary<string, object> BodyDic
    {
        get
        {
            return m_BodyDic;
        }
        set
        {
            m_BodyDic = value;
        }
    }

    public override string ToString()
    {
        string _category = string.Empty;
        if (Category == PlayFabRequestCategory.eTitle) {
            _category = "Title";
        } else if (Category == PlayFabRequestCategory.ePlayer) {
            _category = "Player";
        }
        string _eventName = EventName;
        string _dicStr = string.Empty;
        if (BodyDic == null || BodyDic.Count == 0) {
            _dicStr = string.Empty;
        } else {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (KeyValuePair<string, object> kvp in BodyDic) {
                stringBuilder.Append("(");
                stringBuilder.Append(kvp.Key);
                stringBuilder.Append(", ");
                stringBuilder.Append(kvp.Value);
                stringBuilder.Append(")\n");
            }
            _dicStr = stringBuilder.ToString();
        }
        return string.Format("Category is: {0}\nEventName is: {1}\nDicInfo is: {2}", _category, _eventName, _dicStr);
    }

    private PlayFabRequestCategory m_Category;
    private string m_EventName;
    private Dictionary<string, object> m_BodyDic;
}

public class PlayFabCacheManager : MonoBehaviour
{
    //////////////////////////////////////////////////////////////////////////
    //单例实现
    static public PlayFabCacheManager _Inst{get; private set;}
    //////////////////////////////////////////////////////////////////////////
    //Unity Messages
    // Use this for initialization
    void Awake()
    {
        //单例处理
        Utilities.CheckMultipleInst(_Inst);
        _Inst = this;
        //过场不消除
        DontDestroyOnLoad(this.gameObject);
    }

    public void AddRequest(PlayFabRequestCategory category, string eventName, Dictionary<string, object> bodyDic)
    {
        if (!PlayFabLoginManager.ENABLE_PLAYFAB_RECORD) return;
        m_Requests.Enqueue(new PlayFabRequest(category, eventName, bodyDic));
    }

    public void StartCheckAndConsumeRequestTick()
    {
        if (m_ConsumeRequest != null) {
            this.StopCoroutine(m_ConsumeRequest);
            m_ConsumeRequest = null;
        }
        m_ConsumeRequest = this.StartCoroutine(TrySendRequest());
    }

    public IEnumerator TrySendRequest()
    {
        while (true) {
            yield return new WaitForSeconds(CACHE_CONSUME_INTERVAL);
            if (m_Requests.Count > 0) {
                for (int i = 0; i < CACHE_CONSUME_EACH_COUNT; ++ i) {
                    if (m_Requests.Count > 0) {
                        PlayFabRequest _request = m_Requests.Dequeue();
                        if (_request.Category == PlayFabRequestCategory.eTitle) {
                            _SendTitleRequestImpl(_request.EventName, _request.BodyDic);
                        } else if (_request.Category == PlayFabRequestCategory.ePlayer) {
                            _SendPlayerRequestImpl(_request.EventName, _request.BodyDic);
                        }
                    } else {
                        break;
                    }
                }
            }
        }
    }

    private void _SendTitleRequestImpl(string eventName, Dictionary<string, object> bodyDic)
    {
        if (!PlayFabLoginManager.ENABLE_PLAYFAB_RECORD) return;
        if (!PlayFabLoginManager.Inst.IsInited()) {
            return;
        }

        try {
            PlayFab.ClientModels.WriteTitleEventRequest request = new PlayFab.ClientModels.WriteTitleEventRequest
            {
                EventName = eventName,
                Timestamp = DateTime.UtcNow,
                Body = bodyDic
            };

            PlayFab.PlayFabClientAPI.WriteTitleEvent(
                request,
                OnWriteTitleEventSuccess,
                OnWriteTitleEventFail
            );
        } catch (PlayFab.PlayFabException ex) {
            Debugger.LogErrorFormat("###PlayFab Log:_SendTitleRequestImpl throw exception!!! Info: {0}", ex.Message);
        }
    }

    private void OnWriteTitleEventSuccess(PlayFab.ClientModels.WriteEventResponse response)
    {
    }

    private void OnWriteTitleEventFail(PlayFab.PlayFabError error)
    {
        Debugger.LogOutputFormat("PlayFab Log:OnWriteTitleEventFail, info: {0}", error.GenerateErrorReport());
    }

    private void _SendPlayerRequestImpl(string eventName, Dictionary<string, object> bodyDic)
    {
        if (!PlayFabLoginManager.ENABLE_PLAYFAB_RECORD) return;
        if (!PlayFabLoginManager.Inst.IsInited()) {
            return;
        }

        try {
            PlayFab.ClientModels.WriteClientPlayerEventRequest request = new PlayFab.ClientModels.WriteClientPlayerEventRequest
            {
                EventName = eventName,
                Timestamp = DateTime.UtcNow,
                Body = bodyDic
            };
            PlayFab.PlayFabClientAPI.WritePlayerEvent(
                request,
                OnWritePlayerEventSuccess,
                OnWritePlayerEventFail
            );
        } catch (PlayFab.PlayFabException ex) {
            Debugger.LogErrorFormat("###PlayFab Log:_SendPlayerRequestImpl throw exception!!! Info: {0}", ex.Message);
        }
    }

    private void OnWritePlayerEventSuccess(PlayFab.ClientModels.WriteEventResponse response)
    {
    }

    private void OnWritePlayerEventFail(PlayFab.PlayFabError error)
    {
        Debugger.LogOutputFormat("PlayFab Log:OnWritePlayerEventFail, info: {0}", error.GenerateErrorReport());
    }

    private static Queue<PlayFabRequest> m_Requests = new Queue<PlayFabRequest>();
    private Coroutine m_ConsumeRequest = null;
    private static readonly float CACHE_CONSUME_INTERVAL = 2f;          // 每XX时间检测一次队列里是否有消息需要上报
    private static readonly int CACHE_CONSUME_EACH_COUNT = 5;           // 每次最多上报XX次数的缓存数据
}

public class PlayFabLoginManager : MonoBehaviour
{
    public static bool ENABLE_PLAYFAB_RECORD = true;
    public static string PLAYFAB_SDK_TITLEID = "YOUR_TITLE_ID";
    public static string PLAYFAB_SDK_API_URL = "https://your-title-id.playfabapi.com";
    public static string PLAYFAB_SDK_PLAYFABID = string.Empty;
    public static float PLAYFAB_MAX_CONNECT_TIMEOUT = 3f;
    public static string PLAYFAB_SDK_SESSION_TICKET = string.Empty;
    public static bool bIsInited = false;

    public static ulong APP_START_TIME_STAMP;

    //////////////////////////////////////////////////////////////////////////
    //单例实现
    static public PlayFabLoginManager Inst{get; private set;}
    //////////////////////////////////////////////////////////////////////////
    //Unity Messages

    // Use this for initialization
    void Awake()
    {
        //单例处理
        Utilities.CheckMultipleInst(Inst);
        Inst = this;
        //过场不消除
        DontDestroyOnLoad(this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
        PlayFab.PlayFabSettings.TitleId = PLAYFAB_SDK_TITLEID;
        APP_START_TIME_STAMP = Utilities.GetClientUTCTimeMillisecond();

        DoPlayFabLogin();
    }

    private void DoPlayFabLogin()
    {
#if UNITY_EDITOR
#elif UNITY_ANDROID
        RequestPlayFabLoginWithAndroidDeviceID();
#elif UNITY_IOS
        RequestPlayFabLoginWithIOSDeviceID();
#elif UNITY_WINDOWS
#elif UNITY_STANDALONE_OSX
#else
        RequestPlayFabLoginWithCustomID();
#endif
    }

    public bool IsInited()
    { 
        return bIsInited;
    }

    //////////////////////////////////////////////////////////////////////////
    //账户登录实现
    //Custom ID
    public void RequestPlayFabLoginWithCustomID()
    {
        PlayFab.ClientModels.LoginWithCustomIDRequest loginRequest = new PlayFab.ClientModels.LoginWithCustomIDRequest
        {
            CreateAccount = true,
            CustomId = "windows development",
            TitleId = PLAYFAB_SDK_TITLEID
        };
        PlayFab.PlayFabClientAPI.LoginWithCustomID(
            loginRequest,
            OnPlayFabLoginWithCustomIDSuccess,
            OnPlayFabLoginWithCustomIDFail
        );
    }

    private void OnPlayFabLoginWithCustomIDSuccess(PlayFab.ClientModels.LoginResult result)
    {
        PLAYFAB_SDK_PLAYFABID = result.PlayFabId;
        PLAYFAB_SDK_SESSION_TICKET = result.SessionTicket;
        bIsInited = true;
        // 开始缓存数据的上报
        PlayFabCacheManager._Inst.StartCheckAndConsumeRequestTick();
    }

    private void OnPlayFabLoginWithCustomIDFail(PlayFab.PlayFabError error)
    {
        Debugger.LogOutputFormat("PlayFab Log:OnPlayFabLoginWithCustomIDFail, info: {0}", error.GenerateErrorReport());
    }

    //iOS Device ID
    public void RequestPlayFabLoginWithIOSDeviceID()
    {
        PlayFab.ClientModels.LoginWithIOSDeviceIDRequest loginRequest = new PlayFab.ClientModels.LoginWithIOSDeviceIDRequest
        {
            CreateAccount = true,
            DeviceId = CAppClient.LoadUUIDFromLocal(),
            DeviceModel = SystemInfo.deviceModel,
            OS = SystemInfo.operatingSystem,
            TitleId = PLAYFAB_SDK_TITLEID
        };
        PlayFab.PlayFabClientAPI.LoginWithIOSDeviceID(
           loginRequest,
           OnPlayFabLoginWithIOSDeviceIDSuccess,
           OnPlayFabLoginWithIOSDeviceIDFail
       );
    }

    private void OnPlayFabLoginWithIOSDeviceIDSuccess(PlayFab.ClientModels.LoginResult result)
    {
        PLAYFAB_SDK_PLAYFABID = result.PlayFabId;
        PLAYFAB_SDK_SESSION_TICKET = result.SessionTicket;
        bIsInited = true;
        // 开始缓存数据的上报
        PlayFabCacheManager._Inst.StartCheckAndConsumeRequestTick();
    }

    private void OnPlayFabLoginWithIOSDeviceIDFail(PlayFab.PlayFabError error)
    {
        Debugger.LogOutputFormat("PlayFab Log:OnPlayFabLoginWithIOSDeviceIDFail, info: {0}", error.GenerateErrorReport());
    }

    //Android Device ID
    public void RequestPlayFabLoginWithAndroidDeviceID()
    {
        PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest loginRequest = new PlayFab.ClientModels.LoginWithAndroidDeviceIDRequest
        {
            CreateAccount = true,
            AndroidDeviceId = CAppClient.LoadUUIDFromLocal(),
            AndroidDevice = SystemInfo.deviceModel,
            OS = SystemInfo.operatingSystem,
            TitleId = PLAYFAB_SDK_TITLEID
        };
        PlayFab.PlayFabClientAPI.LoginWithAndroidDeviceID(
           loginRequest,
           OnPlayFabLoginWithAndroidDeviceIDSuccess,
           OnPlayFabLoginWithAndroidDeviceIDFail
       );
    }

    private void OnPlayFabLoginWithAndroidDeviceIDSuccess(PlayFab.ClientModels.LoginResult result)
    {
        PLAYFAB_SDK_PLAYFABID = result.PlayFabId;
        PLAYFAB_SDK_SESSION_TICKET = result.SessionTicket;
        bIsInited = true;
        // 开始缓存数据的上报
        PlayFabCacheManager._Inst.StartCheckAndConsumeRequestTick();
    }

    private void OnPlayFabLoginWithAndroidDeviceIDFail(PlayFab.PlayFabError error)
    {
        Debugger.LogOutputFormat("PlayFab Log:OnPlayFabLoginWithAndroidDeviceIDFail, info: {0}", error.GenerateErrorReport());
    }
    //////////////////////////////////////////////////////////////////////////
    //数据上传实现
    #region PlayFab 上报数据
    //PlayFab事件
    public void RequestWriteClientPlayerEventForCSharp(string eventName, Dictionary<string, object> bodyDic)
    {
        bodyDic["VersionName"] = Application.version;
        bodyDic["SessionTicket"] = PLAYFAB_SDK_SESSION_TICKET;
        bodyDic["AppRunTime"] = Utilities.GetClientUTCTimeMillisecond() - APP_START_TIME_STAMP;
        PlayFabCacheManager._Inst.AddRequest(PlayFabRequestCategory.ePlayer, eventName, bodyDic);
    }


    //Title事件
    public void RequestWriteClientTitleEventForCSharp(string eventName, Dictionary<string, object> bodyDic)
    {
        bodyDic["VersionName"] = Application.version;
        bodyDic["SessionTicket"] = PLAYFAB_SDK_SESSION_TICKET;
        bodyDic["AppRunTime"] = Utilities.GetClientUTCTimeMillisecond() - APP_START_TIME_STAMP;

        bodyDic["UniqueDeviceId"] = CAppClient.LoadUUIDFromLocal();

        PlayFabCacheManager._Inst.AddRequest(PlayFabRequestCategory.eTitle, eventName, bodyDic);
    }

    #endregion
}
