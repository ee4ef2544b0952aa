/*
 * Wraps the platform voice recording and playback backends in two static classes with matching
 * method names. AndroidVoice calls static methods on the Java class named by SDK_PACKAGE through
 * JNI. IOSVoice calls native functions linked into the iOS player. Every record-start method
 * except the iOS StartRecordNoSaveFile checks microphone permission first. Without permission,
 * they request it and do not record: a grant broadcasts OnVoiceRecordFinish, and a refusal
 * messages the VoiceListener object.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using BRASABEX.Engine;

public class AndroidVoice
{
    private const string SDK_PACKAGE = "com.zenvalor.brasabex.VoiceService";

    /// <summary>
    /// Created on first use and kept for later calls.
    /// </summary>
    private static AndroidJavaClass unityPlayer;

    private static AndroidJavaObject GetCurrentActivity()
    {
        if (unityPlayer == null)
            unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // Reads currentActivity anew on each call rather than caching it.
        return unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public static void InitRecordMgr()
    {
        // Each call builds a fresh AndroidJavaClass, and the using block disposes it, which
        // releases its JNI reference.
        using (var obj = new AndroidJavaClass(SDK_PACKAGE))
        {
            obj.CallStatic("InitRecordMgr", GetCurrentActivity());
        }
    }

    public static void StartRecord()
    {
        if (PermissionProvider.Inst.HasPermission(PermissionProvider.PermissionRequestCodeEnum.Microphone))
        {
            using (var obj = new AndroidJavaClass(SDK_PACKAGE))
            {
                obj.CallStatic("StartRecord", GetCurrentActivity());
            }
        }
        else
        {
            // No recording starts on this path, even when the request succeeds; a grant only
            // broadcasts OnVoiceRecordFinish with false.
            PermissionServiceMgr.Instance.RequestPermission(PermissionProvider.PermissionRequestCodeEnum.Microphone, (isPermissionReqSuccess) =>
            {
                if (isPermissionReqSuccess)
                {
                    EventManager.Broadcast(EnumEventType.OnVoiceRecordFinish, false);
                }
                else
                {
                    // Find returns null if no object named VoiceListener exists, and this line
                    // would then throw; DontRequireReceiver only silences a missing OnRecordFailed
                    // method.
                    GameObject.Find("VoiceListener").SendMessage("OnRecordFailed", "onRecordFail", SendMessageOptions.DontRequireReceiver);
                }
            });
        }
	}

	public static void StopRecord()
    {
        using (var obj = new AndroidJavaClass(SDK_PACKAGE))
        {
            // The stop and cancel calls pass no activity, unlike the start and play calls.
            obj.CallStatic("StopRecord");
        }
    }

    public static void CancelRecord()
    {
        using (var obj = new AndroidJavaClass(SDK_PACKAGE))
        {
            obj.CallStatic("CancelRecord");
        }
    }

    public static void StartPlay(string path)
    {
        using (var obj = new AndroidJavaClass(SDK_PACKAGE))
        {
            obj.CallStatic("StartPlay", path, GetCurrentActivity());
        }
    }

    public static void StopPlay()
    {
        using (var obj = new AndroidJavaClass(SDK_PACKAGE))
        {
            obj.CallStatic("StopPlay");
        }
    }

    public static void StartRecordNoSaveFile()
    {
        if (PermissionProvider.Inst.HasPermission(PermissionProvider.PermissionRequestCodeEnum.Microphone))
        {
            using (var obj = new AndroidJavaClass(SDK_PACKAGE))
            {
                obj.CallStatic("StartRecordNoSaveFile", GetCurrentActivity());
            }
        }
        else
        {
            PermissionServiceMgr.Instance.RequestPermission(PermissionProvider.PermissionRequestCodeEnum.Microphone, (isPermissionReqSuccess) =>
            {
                // Same outcome as StartRecord's permission branch, except that the request result
                // is also logged.
                UnityEngine.Debug.Log("[StartRecordNoSaveFile] success=" + isPermissionReqSuccess);
                if (isPermissionReqSuccess)
                {
                    EventManager.Broadcast(EnumEventType.OnVoiceRecordFinish, false);
                }
                else
                {
                    GameObject.Find("VoiceListener").SendMessage("OnRecordFailed", "onRecordFail", SendMessageOptions.DontRequireReceiver);
                }
            });
        }
    }

    public static void StopRecordNoSaveFile()
    {
        using (var obj = new AndroidJavaClass(SDK_PACKAGE))
        {
            obj.CallStatic("StopRecordNoSaveFile");
        }
    }
}

public class IOSVoice
{
    /// <summary>
    /// "__Internal" binds to functions statically linked into the iOS player rather than to a
    /// separate library.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void InitAVAudioMgr_IOS();
    [DllImport("__Internal")]
    private static extern void StartRecord_IOS();
    [DllImport("__Internal")]
    private static extern void CancelRecord_IOS();
    [DllImport("__Internal")]
    private static extern void StopRecord_IOS();
    [DllImport("__Internal")]
    private static extern void StartPlay_IOS(string path);
    [DllImport("__Internal")]
    private static extern void StopPlay_IOS();
    [DllImport("__Internal")]
    private static extern float GetRecordPeakPowerResult_IOS();

    [DllImport("__Internal")]
    private static extern void StartRecordNoSaveFile_IOS();
    [DllImport("__Internal")]
    private static extern void StopRecordNoSaveFile_IOS();

    public static void InitRecordMgr()
    {
        // The native symbols are absent in the macOS editor, so every wrapper here skips the
        // native call there.
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            InitAVAudioMgr_IOS();
        }
    }

    public static void StartRecord()
    {
        if (PermissionProvider.Inst.HasPermission(PermissionProvider.PermissionRequestCodeEnum.Microphone))
        {
            // The editor check sits inside the granted branch, so the permission request still
            // runs in the editor.
            if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
            {
                StartRecord_IOS();
            }
        }
        else
        {
            PermissionServiceMgr.Instance.RequestPermission(PermissionProvider.PermissionRequestCodeEnum.Microphone, (isPermissionReqSuccess) =>
            {
                if (isPermissionReqSuccess)
                {
                    EventManager.Broadcast(EnumEventType.OnVoiceRecordFinish, false);
                }
                else
                {
                    GameObject.Find("VoiceListener").SendMessage("OnRecordFailed", "onRecordFail", SendMessageOptions.DontRequireReceiver);
                }
            });
        }
	}

	public static void StopRecord()
    {
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            StopRecord_IOS();
        }
    }

    public static void CancelRecord()
    {
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            CancelRecord_IOS();
        }
    }

    public static void StartPlay(string path)
    {

        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            StartPlay_IOS(path);
        }
    }

    public static void StopPlay()
    {
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            StopPlay_IOS();
        }
    }

    public static float GetRecordPeakPowerResult()
    {
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            return GetRecordPeakPowerResult_IOS();
        }
        // Returns 0 in the macOS editor, where no native level is read.
        return 0;
    }

    public static void StartRecordNoSaveFile()
    {
        // Unlike StartRecord, this starts without checking permission.
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            StartRecordNoSaveFile_IOS();
        }
    }

    public static void StopRecordNoSaveFile()
    {
        if (UnityEngine.Application.platform != RuntimePlatform.OSXEditor)
        {
            StopRecordNoSaveFile_IOS();
        }
    }
}
