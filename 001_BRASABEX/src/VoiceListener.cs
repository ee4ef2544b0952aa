/*
 * Relays string events received by a single scene object to the matching delegates on
 * VoiceManager, skipping each call when nobody has subscribed. Two handlers also update shared
 * VoiceManager state before or instead of calling subscribers: the permission handler writes the
 * record-permission flag, and the volume handler parses a number into the volume field.
 * Subscribers therefore see the updated static values by the time they run.
 */
using System;
using UnityEngine;

public class VoiceListener : MonoBehaviour
{
    public static VoiceListener Instance { get; private set; }

    private void Awake()
    {
        // A second instance logs an error but still replaces Instance, so the most recently
        // awakened object wins.
        if (Instance != null)
        {
            Debug.LogError("more than one instance running!");
        }
        Instance = this;
    }

    private void OnDestroy()
    {
        Instance = null;
    }

    private void OnRecordStart(string arg)
    {
        if (VoiceManager.onRecordStart != null)
        {
            VoiceManager.onRecordStart(arg);
        }
    }

    private void OnRecordSuccess(string arg)
    {
        if (VoiceManager.onRecordSuccess != null)
        {
            VoiceManager.onRecordSuccess(arg);
        }
    }

    private void OnRecordFailed(string arg)
    {
        if (VoiceManager.onRecordFailed != null)
        {
            VoiceManager.onRecordFailed(arg);
        }
    }

    private void OnRecordCancel(string arg)
    {
        if (VoiceManager.onRecordCancel != null)
        {
            VoiceManager.onRecordCancel(arg);
        }
    }

    public void OnRecordReachedMaxTime(string arg)
    {
        if (VoiceManager.onRecordReachedMaxTime != null)
        {
            VoiceManager.onRecordReachedMaxTime(arg);
        }
    }

    /// <summary>
    /// Forwards to onPlayStart, not a delegate named after this handler, so search by the delegate
    /// name when tracing playback start.
    /// </summary>
    private void OnPlayPrepare(string arg)
    {
        if (VoiceManager.onPlayStart != null)
        {
            VoiceManager.onPlayStart(arg);
        }
    }

    private void OnPlayCompletion(string arg)
    {
        if (VoiceManager.onPlayCompletion != null)
        {
            VoiceManager.onPlayCompletion(arg);
        }
    }

    private void OnPlayInterrupt(string arg)
    {
        if (VoiceManager.onPlayInterrupt != null)
        {
            VoiceManager.onPlayInterrupt(arg);
        }
    }

    private void OnPlayError(string arg)
    {
        if (VoiceManager.onPlayError != null)
        {
            VoiceManager.onPlayError(arg);
        }
    }

    public void LogMsg(string arg)
    {
        Debug.Log(arg);
        if (VoiceManager.onLogMsg != null)
        {
            VoiceManager.onLogMsg(arg);
        }
    }

    /// <summary>
    /// Forwards to onPicMsg even though the handler's name differs.
    /// </summary>
    private void OnAvaterCallBack(string arg)
    {
        if (VoiceManager.onPicMsg != null)
        {
            VoiceManager.onPicMsg(arg);
        }
    }

    private void OnUpdateRecordVolume(string arg)
    {
        try
        {
            // double.Parse uses the current culture; if parsing fails, only a log line is written
            // and the previous recordVolumeDb stays, so an empty arg leaves the old value.
            VoiceManager.recordVolumeDb = double.Parse(arg);
        }
        catch (Exception ex)
        {
            Debugger.LogOutputFormat("OnUpdateRecordVolume Parse Arg Fail: {0}", ex.Message);
        }
    }

    private void OnUpdateRecordPermission(string arg)
    {
        bool flag = true;
        // Only the exact, case-sensitive text Permitted sets true; permitted or any other text
        // sets false. The arg must be non-null for this comparison to run.
        if (arg.Equals("Permitted", StringComparison.Ordinal))
        {
            flag = true;
        }
        else
        {
            flag = false;
        }
        // The flag is stored before subscribers run, so they can read it from VoiceManager.
        VoiceManager.m_bRecordPermitted = flag;
        if (VoiceManager.onUpdateRecordPermission != null)
        {
            VoiceManager.onUpdateRecordPermission(arg);
        }
    }


}
