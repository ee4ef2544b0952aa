/*
 * Static wrappers that pass device queries and stored values (file-copy progress, network,
 * battery, disk space, tokens, login data, notch checks) to one Java helper class held in jc, plus
 * a UUID lookup flow. That flow first reads a text file under the Java-reported external path,
 * requesting the write-external-storage permission if needed. If that gives nothing, it falls back
 * to the locally stored UUID and finally generates a new one; a UUID found externally or generated
 * is saved locally. Calls through jc are synchronous bridge calls made on the calling thread.
 */
using System;
using System.IO;
using UnityEngine;
using BRASABEX.Engine;

internal class AndroidUtility
{
    private const string SDK_PACKAGE = "com.zenvalor.tools.Utility";

    // Statics
    static AndroidJavaClass jc = new AndroidJavaClass("com.zenvalor.tools.Utility");


    /// <summary>
    /// The casts keep each array a single bridge argument, which the bridge hands to Java as a
    /// String[]; progress and error text are then polled through the two Get methods below.
    /// </summary>
    public static void StartCopyFileProcess_Android(string[] srcs, string[] dests, bool isOBB)
    {
        // The installed versionCode is sent as both the previous and the current code, or -1 for
        // both when it cannot be read.
        int prevVersionCode = SafeGetVersionCode();

        int curVersionCode = prevVersionCode;

        jc.CallStatic("StartCopyProcess", (object)srcs, (object)dests, isOBB, prevVersionCode, curVersionCode);
    }

    public static float GetCopyFilesProgress_Android()
    {
        float progress = jc.CallStatic<float>("GetCopyFilesProgress");
        return progress;
    }

    public static string GetCopyFilesErrorInfo_Android()
    {
        return jc.CallStatic<string>("GetCopyFilesErrorInfo");
    }

    public static int GetNetworkInfo_Android()
    {
        return jc.CallStatic<int>("GetNetworkInfo");
    }

    // 获取手机当前的电量
    public static float GetBatteryLevel_Android()
    {
        return jc.CallStatic<float>("GetBatteryLevel");
    }

    // 获取androidid 广告
    public static string GetAdvertisingID_Android()
    {
        // This value does not come from the Java helper; it comes from another manager singleton.
        return AppsFlyerManager.Inst.GetAdvertisingId();
    }

    // 获取手机可用空间
    public static long GetFreeDiskSpace()
    {
        return jc.CallStatic<long>("GetFreeDiskSpace");
    }

    public static long GetFreeDiskSpace_Internal()
    {
        return jc.CallStatic<long>("GetFreeDiskSpace_Internal");
    }

    // 获取手机供应商信息
    public static string GetCarrierName_Android()
    {
        return jc.CallStatic<string>("GetCarrierName");
    }

    // 获取详细的网络信息
    public static int GetDetailNetworkInfo_Android()
    {
        return jc.CallStatic<int>("GetDetailNetworkInfo");
    }

    //获得pushtoken
    public static string GetPushToken_Android()
    {
        return jc.CallStatic<string>("GetPushToken");
    }

    //保存UUID到本地
    public static void SaveUUIDToLocal(string uuidStr)
    {
        jc.CallStatic("SaveUUIDToLocal", uuidStr);
    }

    //从本地读取UUID
    public static string LoadUUIDFromLocal()
    {
        return jc.CallStatic<string>("LoadUUIDFromLocal");
    }

    //从点卡读取UUID
    public static void LoadUUIDFromExternal(Action<string> action)
    {
        // The order is external file, then the local copy, then a new UUID. An external hit
        // overwrites the local copy and a generated UUID is stored locally, so a later call whose
        // external read is still empty finds it locally. The callback may run later, after a
        // permission prompt.
        LoadUUIDExternal((uuid) =>
        {
            if (!string.IsNullOrEmpty(uuid))
            {
                SaveUUIDToLocal(uuid);
                action(uuid);
            }
            else
            {
                string localUUID = LoadUUIDFromLocal();
                if (!string.IsNullOrEmpty(localUUID))
                {
                    action(localUUID);
                }
                else
                {
                    string newUUID = Utilities.GetAppTimeUUID();
                    SaveUUIDToLocal(newUUID);
                    action(newUUID);
                }
            }
        });
    }

    /// <summary>
    /// action gets false when permission is denied or the write throws, and true otherwise.
    /// </summary>
    public static void SaveUUIDToExternal(string uuid, Action<bool> action)
    {
        PermissionProvider.PermissionRequestCodeEnum permission = PermissionProvider.PermissionRequestCodeEnum.WriteExternalStorage;
        bool hasPermission = PermissionServiceMgr.Instance.HasPermission(permission);
        if (hasPermission)
        {
            string path = GetExternalUUIDPath();
            bool success = SaveExternalUUIDContent(path, uuid);
            action(success);
        }
        else
        {
            PermissionServiceMgr.Instance.RequestPermission(permission, (result) =>
            {
                if (result)
                {
                    string path = GetExternalUUIDPath();
                    bool success = SaveExternalUUIDContent(path, uuid);
                    action(success);
                }
                else
                {
                    action(false);
                }
            });
        }
    }

    /// <summary>
    /// The same permission check guards the read; action gets string.Empty when permission is
    /// denied, the file is absent or the read throws, which LoadUUIDFromExternal treats as "not
    /// found".
    /// </summary>
    public static void LoadUUIDExternal(Action<string> action)
    {
        PermissionProvider.PermissionRequestCodeEnum permission = PermissionProvider.PermissionRequestCodeEnum.WriteExternalStorage;
        bool hasPermission = PermissionServiceMgr.Instance.HasPermission(permission);
        if (hasPermission)
        {
            string path = GetExternalUUIDPath();
            string content = ReadExternalUUIDContent(path);
            action(content);
        }
        else
        {
            PermissionServiceMgr.Instance.RequestPermission(permission, (result) =>
            {
                if (result)
                {
                    string path = GetExternalUUIDPath();
                    string content = ReadExternalUUIDContent(path);
                    action(content);
                }
                else
                {
                    action(string.Empty);
                }
            });
        }
    }

    private static string ReadExternalUUIDContent(string path)
    {
        try
        {
            if (File.Exists(path))
            {
                string content = File.ReadAllText(path);
                return content;
            }
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        return string.Empty;
    }

    private static bool SaveExternalUUIDContent(string path, string content)
    {
        try
        {
            // Any exception from directory creation or the write is logged and reported as false
            // instead of being thrown.
            Utilities.SafeCreateDirectory(path);
            File.WriteAllText(path, content);
            return true;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        return false;
    }

    private static string GetExternalUUIDPath()
    {
        // The base directory comes from the Java helper and the relative file name is fixed; load
        // and save both build the path here, so they use the same file.
        return Path.Combine(GetAbosolutePath(), "Uno/Uno_Cache.txt");
    }

    //保存启动数据
    public static void SaveAppOpenRecord(string state)
    {
        jc.CallStatic("SaveAppOpenRecord", state);
    }

    public static string LoadAppOpenRecord()
    {
        return jc.CallStatic<string>("LoadAppOpenRecord");
    }

    // 保存极验Token到本地
    public static void SaveJVTokenToLocal(string JVTokenStr)
    {
        jc.CallStatic("SaveJVTokenToLocal", JVTokenStr);
    }

    // 读取极验Token从本地
    public static string LoadJVTokenFromLocal()
    {
        return jc.CallStatic<string>("LoadJVTokenFromLocal");
    }

    public static void SaveFBTokenToLocal(string FBTokenStr)
    {
        jc.CallStatic("SaveFBTokenToLocal", FBTokenStr);
    }

    public static string LoadFBTokenFromLocal()
    {
        return jc.CallStatic<string>("LoadFBTokenFromLocal");
    }

    // 读取SD卡上指定路径
    public static string GetAbosolutePath()
    {
        return jc.CallStatic<string>("GetAbosolutePath");
    }

    public static void CopyTextToClipboard(string str)
    {
        jc.CallStatic("CopyTextToClipboard", str);
    }

    public static void RefreshPicture(string filePath)
    {
        jc.CallStatic("RefreshPicture", filePath);
    }

    // 保存登录方式到本地
    public static void SaveLastLoginChannelToLocal(string lastLoginChannelStr)
    {
        jc.CallStatic("SaveLastLoginChannelToLocal", lastLoginChannelStr);
    }

    // 读取登录方式从本地
    public static string LoadLastLoginChannelFromLocal()
    {
        return jc.CallStatic<string>("LoadLastLoginChannelFromLocal");
    }


    // 保存极验账号用户名到本地
    public static void SaveLastJVAccountNameToLocal(string lastJVAccountName)
    {
        jc.CallStatic("SaveLastJVAccountNameToLocal", lastJVAccountName);
    }

    // 读取极验账号用户名从本地
    public static string LoadLastJVAccountNameFromLocal()
    {
        return jc.CallStatic<string>("LoadLastJVAccountNameFromLocal");
    }

    // 保存极验账号密码到本地
    public static void SaveLastJVAccountPwdToLocal(string lastJVAccountPwd)
    {
        jc.CallStatic("SaveLastJVAccountPwdToLocal", lastJVAccountPwd);
    }

    // 读取极验账号密码从本地
    public static string LoadLastJVAccountPwdFromLocal()
    {
        return jc.CallStatic<string>("LoadLastJVAccountPwdFromLocal");
    }

    // 保存NATO生日到本地
    public static void SaveBirthdayToLocal(string birthday)
    {
        jc.CallStatic("SaveBirthdayToLocal", birthday);
    }

    // 读取NATO生日从本地
    public static string LoadBirthdayFromLocal()
    {
        return jc.CallStatic<string>("LoadBirthdayFromLocal");
    }

    // 确定是刘海屏。
    public static bool IsSureNotch()
    {
        return jc.CallStatic<bool>("IsSureNotch");
    }

    // 是否是通道商是刘海
    public static bool IsManufactoryNotch(string manufactory)
    {
        return jc.CallStatic<bool>("IsManufactoryNotch", manufactory);
    }

    /// <summary>
    /// Reads versionCode from the PackageInfo of the running package through the activity's
    /// PackageManager with flags 0; any failure is logged and gives -1.
    /// </summary>
    private static int SafeGetVersionCode()
    {
        try
        {
            using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                string packageName = activity.Call<string>("getPackageName");
                AndroidJavaObject packageInfo = activity.Call<AndroidJavaObject>("getPackageManager").Call<AndroidJavaObject>("getPackageInfo", packageName, 0);
                return packageInfo.Get<int>("versionCode");
            }
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
        return -1;
    }

    public static bool IsAndroidOBBPackage()
    {
        return true;
    }

    /// <summary>
    /// The class is looked up again on each call and the handle is disposed afterwards; T gives the
    /// return type the bridge expects, and the returned value is dropped.
    /// </summary>
    public static void CallStatic<T>(string className, string method, params object[] args)
    {
        using (AndroidJavaClass ajc = new AndroidJavaClass(className))
        {
            ajc.CallStatic<T>(method, args);
        }
    }

    /// <summary>
    /// The same lookup-and-dispose pattern, but it calls a static method (not a field read) and
    /// returns that method's result.
    /// </summary>
    public static T GetStatic<T>(string className, string method, params object[] args)
    {
        using (AndroidJavaClass ajc = new AndroidJavaClass(className))
        {
            return ajc.CallStatic<T>(method, args);
        }
    }
}
