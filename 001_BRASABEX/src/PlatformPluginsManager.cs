using Newtonsoft.Json;
using System;
using UnityEngine;
using XLua;
#if UNITY_IPHONE
#endif
#if UNITY_ANDROID
using UnityEngine.Networking;
#endif
/// <summary>
/// 调用平台相关组件的管理器
/// </summary>
[XLua.ReflectionUse]
public class PlatformPluginsManager : MonoBehaviour
{
    private static PlatformPluginsManager _instance;
    public static PlatformPluginsManager Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("PlatformPluginsManager");
                GameObject.DontDestroyOnLoad(go);
                _instance = go.AddComponent<PlatformPluginsManager>();
            }
            return _instance;
        }
    }
    private Action<string> m_DatePickerCallback = null;

    public void PickDate(string optionalDate, Action<string> callback)
    {
        m_DatePickerCallback = callback;
    }
    public void OnRecieveDateTime(string args)
    {
        if (!string.IsNullOrEmpty(args))
        {
            if (m_DatePickerCallback != null)
            {
                m_DatePickerCallback(args);
                m_DatePickerCallback = null;
            }
        }
    }
}
