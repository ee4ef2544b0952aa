/*
 * One front for the device services that differ per platform. Android and every other platform go
 * through AndroidUtility's Java calls, the path the launch flow also takes. On iOS the app bundle
 * is a plain folder, so files are copied here on a worker thread, saved strings go to PlayerPrefs
 * and the network kind comes from the engine's reachability; the clipboard and the photo gallery
 * are not reached there.
 */
using System;
using System.IO;
using System.Threading;
using BRASABEX.Engine;
using UnityEngine;

public static class NativeUtility
{
    private static float s_CopyProgress;
    private static string s_CopyError = string.Empty;

    private static bool IsIOS
    {
        get { return Application.platform == RuntimePlatform.IPhonePlayer; }
    }

    public static int GetNetworkInfo()
    {
        if (!IsIOS)
        {
            return AndroidUtility.GetNetworkInfo_Android();
        }
        switch (Application.internetReachability)
        {
            case NetworkReachability.ReachableViaLocalAreaNetwork:
                return (int)NetworkType.NT_WIFI;
            case NetworkReachability.ReachableViaCarrierDataNetwork:
                return (int)NetworkType.NT_MOBILE;
        }
        return (int)NetworkType.NT_NONE;
    }

    // Free space in MB; below 0 when unknown.
    public static int GetFreeDiskSpace()
    {
        if (!IsIOS)
        {
            return (int)AndroidUtility.GetFreeDiskSpace();
        }
        try
        {
            return (int)(new DriveInfo(Path.GetFullPath(Application.persistentDataPath)).AvailableFreeSpace / (1024 * 1024));
        }
        catch (Exception)
        {
            return -1;
        }
    }

    // Source paths are relative to the streaming assets; progress runs 0..1, below 0 on error.
    public static void StartCopyFileProcess(string[] srcs, string[] dsts)
    {
        if (!IsIOS)
        {
            AndroidUtility.StartCopyFileProcess_Android(srcs, dsts, AndroidUtility.IsAndroidOBBPackage());
            return;
        }
        s_CopyProgress = 0f;
        s_CopyError = string.Empty;
        string root = Utilities.GetStreamingAssetsPath() + "/";
        new Thread(() =>
        {
            try
            {
                for (int i = 0; i < srcs.Length; i++)
                {
                    Utilities.SafeCreateDirectory(dsts[i]);
                    File.Copy(root + srcs[i], dsts[i], true);
                    s_CopyProgress = (i + 1f) / srcs.Length;
                }
                s_CopyProgress = 1f;
            }
            catch (Exception e)
            {
                s_CopyError = e.Message;
                s_CopyProgress = -1f;
            }
        }).Start();
    }

    public static float GetCopyFilesProgress()
    {
        return IsIOS ? s_CopyProgress : AndroidUtility.GetCopyFilesProgress_Android();
    }

    public static string GetCopyFilesErrorInfo()
    {
        return IsIOS ? s_CopyError : AndroidUtility.GetCopyFilesErrorInfo_Android();
    }

    public static void TryJump2AppStore()
    {
        string url = PatchMgr.Inst.GetBuildConfigWithDefaultValue(IsIOS ? "appstore_url" : "googleplay_url", string.Empty);
        if (string.IsNullOrEmpty(url))
        {
            url = (IsIOS ? "itms-apps://itunes.apple.com/app/id" : "market://details?id=") + Application.identifier;
        }
        Application.OpenURL(url);
    }

    public static bool DetectDeviceWithNotch()
    {
        if (IsIOS)
        {
            // Notched phones are the ones taller than 2:1.
            return Mathf.Max(Screen.width, Screen.height) > 2f * Mathf.Min(Screen.width, Screen.height);
        }
        return AndroidUtility.IsSureNotch() || AndroidUtility.IsManufactoryNotch(SystemInfo.deviceModel);
    }

    public static string GetAbosolutePath()
    {
        return IsIOS ? Application.persistentDataPath : AndroidUtility.GetAbosolutePath();
    }

    public static void CopyTextToClipboard(string str)
    {
        if (!IsIOS)
        {
            AndroidUtility.CopyTextToClipboard(str);
        }
    }

    public static void RefreshPicture(string filePath)
    {
        if (!IsIOS)
        {
            AndroidUtility.RefreshPicture(filePath);
        }
    }

    public static void LoadUUIDFromExternal(Action<string> action)
    {
        if (!IsIOS)
        {
            AndroidUtility.LoadUUIDFromExternal(action);
            return;
        }
        string uuid = LoadUUIDFromLocal();
        if (string.IsNullOrEmpty(uuid))
        {
            uuid = Utilities.GetAppTimeUUID();
            SaveUUIDToLocal(uuid);
        }
        action(uuid);
    }

    public static void SaveUUIDToExternal(string uuid, Action<bool> action)
    {
        if (!IsIOS)
        {
            AndroidUtility.SaveUUIDToExternal(uuid, action);
            return;
        }
        SaveUUIDToLocal(uuid);
        action(true);
    }

    private static void Save(string key, string value, Action<string> android)
    {
        if (IsIOS)
        {
            PlayerPrefs.SetString("Native_" + key, value);
            PlayerPrefs.Save();
        }
        else
        {
            android(value);
        }
    }

    private static string Load(string key, Func<string> android)
    {
        return IsIOS ? PlayerPrefs.GetString("Native_" + key, string.Empty) : android();
    }

    public static void SaveUUIDToLocal(string v) { Save("UUID", v, AndroidUtility.SaveUUIDToLocal); }
    public static string LoadUUIDFromLocal() { return Load("UUID", AndroidUtility.LoadUUIDFromLocal); }
    public static void SaveAppOpenRecord(string v) { Save("AppOpenRecord", v, AndroidUtility.SaveAppOpenRecord); }
    public static string LoadAppOpenRecord() { return Load("AppOpenRecord", AndroidUtility.LoadAppOpenRecord); }
    public static void SaveJVTokenToLocal(string v) { Save("JVToken", v, AndroidUtility.SaveJVTokenToLocal); }
    public static string LoadJVTokenFromLocal() { return Load("JVToken", AndroidUtility.LoadJVTokenFromLocal); }
    public static void SaveFBTokenToLocal(string v) { Save("FBToken", v, AndroidUtility.SaveFBTokenToLocal); }
    public static string LoadFBTokenFromLocal() { return Load("FBToken", AndroidUtility.LoadFBTokenFromLocal); }
    public static void SaveLastLoginChannelToLocal(string v) { Save("LastLoginChannel", v, AndroidUtility.SaveLastLoginChannelToLocal); }
    public static string LoadLastLoginChannelFromLocal() { return Load("LastLoginChannel", AndroidUtility.LoadLastLoginChannelFromLocal); }
    public static void SaveLastJVAccountNameToLocal(string v) { Save("LastJVAccountName", v, AndroidUtility.SaveLastJVAccountNameToLocal); }
    public static string LoadLastJVAccountNameFromLocal() { return Load("LastJVAccountName", AndroidUtility.LoadLastJVAccountNameFromLocal); }
    public static void SaveLastJVAccountPwdToLocal(string v) { Save("LastJVAccountPwd", v, AndroidUtility.SaveLastJVAccountPwdToLocal); }
    public static string LoadLastJVAccountPwdFromLocal() { return Load("LastJVAccountPwd", AndroidUtility.LoadLastJVAccountPwdFromLocal); }
    public static void SaveBirthdayToLocal(string v) { Save("Birthday", v, AndroidUtility.SaveBirthdayToLocal); }
    public static string LoadBirthdayFromLocal() { return Load("Birthday", AndroidUtility.LoadBirthdayFromLocal); }
}
