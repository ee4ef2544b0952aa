/*
 * Asks the operating system for runtime permissions. Only Android grants them at run time: there
 * the project's Java utility checks and requests them, and answers a request by sending
 * OnRequestPermissionResult("<code>,<1|0>") to this object. Other platforms hold them all.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PermissionProvider : SingletonBehaviour<PermissionProvider>
{
    public enum PermissionRequestCodeEnum
    {
        WriteExternalStorage,
        Microphone
    }

    private const string JAVA_CLASS = "com.zenvalor.tools.Utility";
    private static readonly string[] ANDROID_NAMES = { "android.permission.WRITE_EXTERNAL_STORAGE", "android.permission.RECORD_AUDIO" };

    private Dictionary<PermissionRequestCodeEnum, Action<bool>> m_Pending = new Dictionary<PermissionRequestCodeEnum, Action<bool>>();

    public static PermissionProvider Inst
    {
        get { return Instance; }
    }

    private static bool IsAndroid
    {
        get { return Application.platform == RuntimePlatform.Android; }
    }

    public bool HasPermission(PermissionRequestCodeEnum code)
    {
        return !IsAndroid || Utilities.GetStatic<bool>(JAVA_CLASS, "HasPermission", ANDROID_NAMES[(int)code]);
    }

    public bool ShouldShowRequestPermissionRationale(PermissionRequestCodeEnum code)
    {
        return IsAndroid && Utilities.GetStatic<bool>(JAVA_CLASS, "ShouldShowRequestPermissionRationale", ANDROID_NAMES[(int)code]);
    }

    // Calls back with true when the permission is held or granted; requests for a permission that
    // is already being asked for get the same answer.
    public void VerifyPermission(PermissionRequestCodeEnum code, Action<bool> callback)
    {
        if (HasPermission(code))
        {
            callback(true);
            return;
        }
        Action<bool> pending;
        if (m_Pending.TryGetValue(code, out pending))
        {
            m_Pending[code] = pending + callback;
            return;
        }
        m_Pending[code] = callback;
        using (AndroidJavaClass jc = new AndroidJavaClass(JAVA_CLASS))
        {
            jc.CallStatic("RequestPermission", ANDROID_NAMES[(int)code], (int)code, gameObject.name);
        }
    }

    public void OnRequestPermissionResult(string result)
    {
        string[] parts = result.Split(',');
        PermissionRequestCodeEnum code = (PermissionRequestCodeEnum)int.Parse(parts[0]);
        Action<bool> callback;
        if (m_Pending.TryGetValue(code, out callback))
        {
            m_Pending.Remove(code);
            callback(parts.Length > 1 && parts[1].Trim() == "1");
        }
    }
}
