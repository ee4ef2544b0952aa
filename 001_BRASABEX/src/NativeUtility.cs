/*
 * One front for the device services that differ per platform. On Android they are AndroidUtility's
 * Java calls. Elsewhere (iOS, the editor, desktops) the streaming assets are a plain folder, so
 * files are copied here on a worker thread, saved strings go to PlayerPrefs, the network kind comes
 * from the engine's reachability and the free space from the drive; the clipboard and the photo
 * gallery are not reached there.
 */
using System;
using System.IO;
using System.Threading;
using BRASABEX.Engine;
using UnityEngine;

public static class NativeUtility
{
    /// <summary>
    /// Written by the copy thread and polled from another thread through GetCopyFilesProgress;
    /// volatile makes each write visible to the poller.
    /// </summary>
    private static volatile float s_CopyProgress;
    /// <summary>
    /// Message of the last failed copy; set back to empty whenever a copy starts.
    /// </summary>
    private static string s_CopyError = string.Empty;

    private static bool IsAndroid
    {
        get { return Application.platform == RuntimePlatform.Android; }
    }

    public static int GetNetworkInfo()
    {
        if (IsAndroid)
        {
            return AndroidUtility.GetNetworkInfo_Android();
        }
        // Wired or wireless LAN maps to NT_WIFI and carrier data to NT_MOBILE; no reachability
        // falls through to NT_NONE.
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
        if (IsAndroid)
        {
            return (int)AndroidUtility.GetFreeDiskSpace();
        }
        try
        {
            // Integer division by 1048576 rounds down: 1,572,864,000 free bytes gives 1500. A
            // failing drive lookup returns -1.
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
        if (IsAndroid)
        {
            // On Android the Java side also needs to know whether the assets sit in an OBB
            // package.
            AndroidUtility.StartCopyFileProcess_Android(srcs, dsts, AndroidUtility.IsAndroidOBBPackage());
            return;
        }
        // Both are reset on the calling thread before the worker starts, so a poll right after
        // this call sees 0 and no stale error.
        s_CopyProgress = 0f;
        s_CopyError = string.Empty;
        string root = Utilities.GetStreamingAssetsPath() + "/";
        new Thread(() =>
        {
            try
            {
                for (int i = 0; i < srcs.Length; i++)
                {
                    // Called with the destination file path before each copy; File.Copy with true
                    // overwrites an existing destination.
                    Utilities.SafeCreateDirectory(dsts[i]);
                    File.Copy(root + srcs[i], dsts[i], true);
                    // Progress counts finished files: after the 2nd of 4 files it is 0.5.
                    s_CopyProgress = (i + 1f) / srcs.Length;
                }
                // Also covers an empty list, where the loop never runs and progress goes straight
                // to 1.
                s_CopyProgress = 1f;
            }
            catch (Exception e)
            {
                // The first failure stops the loop and leaves already copied files in place;
                // progress -1 tells pollers to read GetCopyFilesErrorInfo.
                s_CopyError = e.Message;
                s_CopyProgress = -1f;
            }
        }).Start();
    }

    public static float GetCopyFilesProgress()
    {
        return IsAndroid ? AndroidUtility.GetCopyFilesProgress_Android() : s_CopyProgress;
    }

    public static string GetCopyFilesErrorInfo()
    {
        return IsAndroid ? AndroidUtility.GetCopyFilesErrorInfo_Android() : s_CopyError;
    }

    public static void TryJump2AppStore()
    {
        // A URL in the build config takes precedence; otherwise a store link is built from the app
        // identifier.
        string url = PatchMgr.Inst.GetBuildConfigWithDefaultValue(IsAndroid ? "googleplay_url" : "appstore_url", string.Empty);
        if (string.IsNullOrEmpty(url))
        {
            url = (IsAndroid ? "market://details?id=" : "itms-apps://itunes.apple.com/app/id") + Application.identifier;
        }
        Application.OpenURL(url);
    }

    public static bool DetectDeviceWithNotch()
    {
        if (IsAndroid)
        {
            // Either the system report or the device model check is enough to count as a notch.
            return AndroidUtility.IsSureNotch() || AndroidUtility.IsManufactoryNotch(SystemInfo.deviceModel);
        }
        // Notched phones are the ones taller than 2:1.
        return Mathf.Max(Screen.width, Screen.height) > 2f * Mathf.Min(Screen.width, Screen.height);
    }

    public static string GetAbosolutePath()
    {
        return IsAndroid ? AndroidUtility.GetAbosolutePath() : Application.persistentDataPath;
    }

    /// <summary>
    /// Does nothing outside Android.
    /// </summary>
    public static void CopyTextToClipboard(string str)
    {
        if (IsAndroid)
        {
            AndroidUtility.CopyTextToClipboard(str);
        }
    }

    /// <summary>
    /// Does nothing outside Android.
    /// </summary>
    public static void RefreshPicture(string filePath)
    {
        if (IsAndroid)
        {
            AndroidUtility.RefreshPicture(filePath);
        }
    }

    public static void LoadUUIDFromExternal(Action<string> action)
    {
        if (IsAndroid)
        {
            AndroidUtility.LoadUUIDFromExternal(action);
            return;
        }
        // Off Android, a saved id is reused; only when none exists is a new one made and saved.
        // The callback then runs synchronously.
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
        if (IsAndroid)
        {
            AndroidUtility.SaveUUIDToExternal(uuid, action);
            return;
        }
        // Off Android, the callback always reports true right after the local save.
        SaveUUIDToLocal(uuid);
        action(true);
    }

    /// <summary>
    /// android is the call used on Android. Elsewhere the value goes to PlayerPrefs under the
    /// prefixed key, for example "Native_UUID", and Save writes it to disk at once.
    /// </summary>
    private static void Save(string key, string value, Action<string> android)
    {
        if (IsAndroid)
        {
            android(value);
        }
        else
        {
            PlayerPrefs.SetString("Native_" + key, value);
            PlayerPrefs.Save();
        }
    }

    private static string Load(string key, Func<string> android)
    {
        // Off Android, this returns an empty string when nothing was saved under the key.
        return IsAndroid ? android() : PlayerPrefs.GetString("Native_" + key, string.Empty);
    }

    /// <summary>
    /// Each Save and Load pair below shares one key name, so a value saved off Android comes back
    /// from the matching Load.
    /// </summary>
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
