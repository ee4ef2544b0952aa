/*
 * Routes voice recording and playback commands to the iOS or the Android native wrapper, and keeps
 * the subscriber lists that VoiceListener fires when native events arrive. Each of the twelve
 * events has a public delegate, which VoiceListener invokes, and a dictionary from integer key to
 * the subscribed action. A subscriber can later be removed by the key it was given. The Add and
 * Remove methods go through AddCallback and RemoveCallback, which change a delegate and its
 * dictionary together. Recording permission and the latest volume are static fields that the
 * listener writes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VoiceManager
{
	/// <summary>
	/// Starts true and changes only when the listener reports a permission update, so it reads as
	/// permitted before any report arrives.
	/// </summary>
	public static bool m_bRecordPermitted = true;

	/// <summary>
	/// Latest volume parsed by the listener; it stays 0.0 until the first successful parse.
	/// </summary>
	public static double recordVolumeDb = 0.0;

	/// <summary>
	/// Shared by all twelve event kinds, so keys are unique across them: the first subscription of
	/// any kind gets 1, the next of any kind gets 2, and so on.
	/// </summary>
	private static int s_NextCallbackKey = 0;

	/// <summary>
	/// Every platform other than the iPhone player, including the editor, takes the Android branch
	/// in each command below.
	/// </summary>
	private static bool IsIOS { get { return Application.platform == RuntimePlatform.IPhonePlayer; } }

	/// <summary>
	/// Each dictionary mirrors one delegate field below. Subscribe and unsubscribe through the Add
	/// and Remove methods so that the two stay in step.
	/// </summary>
	public static Dictionary<int, Action<string>> OnRecordStartCallbacks = new Dictionary<int, Action<string>>();

	public static Dictionary<int, Action<string>> OnRecordSuccessCallbacks = new Dictionary<int, Action<string>>();

	public static Dictionary<int, Action<string>> OnRecordFailedCallbacks = new Dictionary<int, Action<string>>();

	public static Dictionary<int, Action<string>> OnRecordCancelCallbacks = new Dictionary<int, Action<string>>();

	public static Dictionary<int, Action<string>> OnRecordReachedMaxTimeCallbacks = new Dictionary<int, Action<string>>();

	public static Dictionary<int, Action<string>> OnPlayStartCallbacks = new Dictionary<int, Action<string>>();

	public static Dictionary<int, Action<string>> OnPlayCompletionCallbacks = new Dictionary<int, Action<string>>();

	public static Dictionary<int, Action<string>> OnPlayInterruptCallbacks = new Dictionary<int, Action<string>>();

	public static Dictionary<int, Action<string>> OnPlayErrorCallbacks = new Dictionary<int, Action<string>>();

	public static Dictionary<int, Action<string>> OnLogMsgCallbacks = new Dictionary<int, Action<string>>();

	public static Dictionary<int, Action<string>> OnPicMsgCallbacks = new Dictionary<int, Action<string>>();

	public static Dictionary<int, Action<string>> OnUpdateRecordPermissionCallbacks = new Dictionary<int, Action<string>>();

	/// <summary>
	/// A null value means no subscriber, which VoiceListener checks before invoking.
	/// </summary>
	public static Action<string> onRecordStart = null;

	public static Action<string> onRecordSuccess = null;

	public static Action<string> onRecordFailed = null;

	public static Action<string> onRecordCancel = null;

	public static Action<string> onRecordReachedMaxTime = null;

	public static Action<string> onPlayStart = null;

	public static Action<string> onPlayCompletion = null;

	public static Action<string> onPlayInterrupt = null;

	public static Action<string> onPlayError = null;

	public static Action<string> onLogMsg = null;

	public static Action<string> onPicMsg = null;

	public static Action<string> onUpdateRecordPermission = null;

	public static void InitRecordMgr()
	{
		if (IsIOS) IOSVoice.InitRecordMgr(); else AndroidVoice.InitRecordMgr();
	}

	public static void StartRecord()
	{
		// Playback is stopped before recording begins, so starting a recording ends any voice
		// being played.
		if (IsIOS) IOSVoice.StopPlay(); else AndroidVoice.StopPlay();
		if (IsIOS) IOSVoice.StartRecord(); else AndroidVoice.StartRecord();
	}

	public static void CancelRecord()
	{
		if (IsIOS) IOSVoice.CancelRecord(); else AndroidVoice.CancelRecord();
	}

	public static void StopRecord()
	{
		if (IsIOS) IOSVoice.StopRecord(); else AndroidVoice.StopRecord();
	}

	public static void Play(string path)
	{
		if (IsIOS) IOSVoice.StartPlay(path); else AndroidVoice.StartPlay(path);
	}

	public static void StopPlay()
	{
		if (IsIOS) IOSVoice.StopPlay(); else AndroidVoice.StopPlay();
	}

	public static void StartRecordNoSaveFile()
	{
		// Same stop-playback-first order as StartRecord.
		if (IsIOS) IOSVoice.StopPlay(); else AndroidVoice.StopPlay();
		if (IsIOS) IOSVoice.StartRecordNoSaveFile(); else AndroidVoice.StartRecordNoSaveFile();
	}

	public static void StopRecordNoSaveFile()
	{
		if (IsIOS) IOSVoice.StopRecordNoSaveFile(); else AndroidVoice.StopRecordNoSaveFile();
	}

	/// <summary>
	/// VoiceManager is not a MonoBehaviour, so Unity does not call this by itself and a caller must
	/// forward the pause event. Playback stops on both pause and resume because pauseStatus is not
	/// read.
	/// </summary>
	public static void OnApplicationPause(bool pauseStatus)
	{
		StopPlay();
	}

	/// <summary>
	/// Appends action to the target delegate and stores it under a fresh key, which it returns. For
	/// example, with the counter at 4 the call gets key 5, combines action into target and stores 5
	/// with action. Passing 5 to the matching Remove method later undoes both steps.
	/// </summary>
	private static int AddCallback(Action<string> action, ref Action<string> target, ref Dictionary<int, Action<string>> dict)
	{
		int hashCode = ++s_NextCallbackKey; // delegate hash codes collide, so keys are counted
		// A fresh key normally has no entry. This only clears one if the counter has wrapped
		// around to a key that is still in use.
		RemoveCallback(hashCode, ref target, ref dict);
		// Delegate.Combine appends, so subscribers run in the order they were added. A null action
		// leaves target unchanged but is still stored under its key.
		target = (Action<string>)Delegate.Combine(target, action);
		dict.Add(hashCode, action);
		return hashCode;
	}

	/// <summary>
	/// A key that is unknown, already removed, or issued for a different event kind does nothing
	/// here. Delegate.Remove drops the last matching occurrence, so if the same action was added
	/// twice, removing either key leaves one copy subscribed.
	/// </summary>
	private static void RemoveCallback(int key, ref Action<string> target, ref Dictionary<int, Action<string>> dict)
	{
		if (dict.ContainsKey(key))
		{
			Action<string> value = dict[key];
			target = (Action<string>)Delegate.Remove(target, value);
			dict.Remove(key);
		}
	}

	public static int AddOnRecordStartCallback(Action<string> action)
	{
		return AddCallback(action, ref onRecordStart, ref OnRecordStartCallbacks);
	}

	public static void RemoveOnRecordStartCallback(int key)
	{
		RemoveCallback(key, ref onRecordStart, ref OnRecordStartCallbacks);
	}

	public static int AddOnRecordSuccessCallback(Action<string> action)
	{
		return AddCallback(action, ref onRecordSuccess, ref OnRecordSuccessCallbacks);
	}

	public static void RemoveOnRecordSuccessCallback(int key)
	{
		RemoveCallback(key, ref onRecordSuccess, ref OnRecordSuccessCallbacks);
	}

	public static int AddOnRecordFailedCallback(Action<string> action)
	{
		return AddCallback(action, ref onRecordFailed, ref OnRecordFailedCallbacks);
	}

	public static void RemoveOnRecordFailedCallback(int key)
	{
		RemoveCallback(key, ref onRecordFailed, ref OnRecordFailedCallbacks);
	}

	public static int AddOnRecordCancelCallback(Action<string> action)
	{
		return AddCallback(action, ref onRecordCancel, ref OnRecordCancelCallbacks);
	}

	public static void RemoveOnRecordCancelCallback(int key)
	{
		RemoveCallback(key, ref onRecordCancel, ref OnRecordCancelCallbacks);
	}

	public static int AddOnRecordReachedMaxTimeCallback(Action<string> action)
	{
		return AddCallback(action, ref onRecordReachedMaxTime, ref OnRecordReachedMaxTimeCallbacks);
	}

	public static void RemoveOnRecordReachedMaxTimeCallback(int key)
	{
		RemoveCallback(key, ref onRecordReachedMaxTime, ref OnRecordReachedMaxTimeCallbacks);
	}

	public static int AddOnPlayStartCallback(Action<string> action)
	{
		return AddCallback(action, ref onPlayStart, ref OnPlayStartCallbacks);
	}

	public static void RemoveOnPlayStartCallback(int key)
	{
		RemoveCallback(key, ref onPlayStart, ref OnPlayStartCallbacks);
	}

	public static int AddOnPlayCompletionCallback(Action<string> action)
	{
		return AddCallback(action, ref onPlayCompletion, ref OnPlayCompletionCallbacks);
	}

	public static void RemoveOnPlayCompletionCallback(int key)
	{
		RemoveCallback(key, ref onPlayCompletion, ref OnPlayCompletionCallbacks);
	}

	public static int AddOnPlayInterruptCallback(Action<string> action)
	{
		return AddCallback(action, ref onPlayInterrupt, ref OnPlayInterruptCallbacks);
	}

	public static void RemoveOnPlayInterruptCallback(int key)
	{
		RemoveCallback(key, ref onPlayInterrupt, ref OnPlayInterruptCallbacks);
	}

	public static int AddOnPlayErrorCallback(Action<string> action)
	{
		return AddCallback(action, ref onPlayError, ref OnPlayErrorCallbacks);
	}

	public static void RemoveOnPlayErrorCallback(int key)
	{
		RemoveCallback(key, ref onPlayError, ref OnPlayErrorCallbacks);
	}

	public static int AddOnLogMsgCallback(Action<string> action)
	{
		return AddCallback(action, ref onLogMsg, ref OnLogMsgCallbacks);
	}

	public static void RemoveOnLogMsgCallback(int key)
	{
		RemoveCallback(key, ref onLogMsg, ref OnLogMsgCallbacks);
	}

	public static int AddOnPicMsgCallback(Action<string> action)
	{
		return AddCallback(action, ref onPicMsg, ref OnPicMsgCallbacks);
	}

	public static void RemoveOnPicMsgCallback(int key)
	{
		RemoveCallback(key, ref onPicMsg, ref OnPicMsgCallbacks);
	}

	public static int AddOnUpdateRecordPermissionCallback(Action<string> action)
	{
		return AddCallback(action, ref onUpdateRecordPermission, ref OnUpdateRecordPermissionCallbacks);
	}

	public static void RemoveOnUpdateRecordPermissionCallback(int key)
	{
		RemoveCallback(key, ref onUpdateRecordPermission, ref OnUpdateRecordPermissionCallbacks);
	}


}
