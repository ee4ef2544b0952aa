/*
 * Relays video ad lifecycle events to the game. On Android, Java calls the instance methods by
 * name, while on iOS native code calls the static eventcallback and failcallback through function
 * pointers. Both paths invoke the same static delegate fields, which the constructor overwrites.
 * So a TrackerCallback must be constructed before an iOS show, and the most recent one receives
 * the events on both platforms.
 */
using System;
using System.Runtime.InteropServices;
using XLua;
using UnityEngine;
public class TrackerCallback : AndroidJavaProxy
{
    /// <summary>
    /// These fields are static so the iOS static callbacks can reach them, and they stay null until
    /// a TrackerCallback is built.
    /// </summary>
    public static AEADFailCallback loadFailedPt;
    public static AEADALLEventCallback onRequestSuccessPt;
    public static AEADALLEventCallback onShowSuccessPt;
    public static AEADALLEventCallback onCompletedPt;
    public static AEADALLEventCallback onClosedPt;
    public static AEADALLEventCallback onAdClickedPt;

    public TrackerCallback(AEADFailCallback loadFailedPt, AEADALLEventCallback onRequestSuccessPt, AEADALLEventCallback onShowSuccessPt, AEADALLEventCallback onCompletedPt, AEADALLEventCallback onClosedPt, AEADALLEventCallback onAdClickedPt) : base("com.zenvalor.dravoro.tracker.TrackerCallback")
    {
        TrackerCallback.loadFailedPt = loadFailedPt;
        TrackerCallback.onRequestSuccessPt = onRequestSuccessPt;
        TrackerCallback.onShowSuccessPt = onShowSuccessPt;
        TrackerCallback.onCompletedPt = onCompletedPt;
        TrackerCallback.onClosedPt = onClosedPt;
        TrackerCallback.onAdClickedPt = onAdClickedPt;
    }

    public void onAdClicked()
    {
        onAdClickedPt();
    }

    public void loadFailed(string errorMessage)
    {
        loadFailedPt(errorMessage);
    }

    public void onRequestSuccess()
    {
        onRequestSuccessPt();
    }

    public void onShowSuccess()
    {
        onShowSuccessPt();
    }

    public void onCompleted()
    {
        onCompletedPt();
    }

    public void onClosed()
    {
        onClosedPt();
    }

    /// <summary>
    /// Maps iOS event codes: 1 request success, 2 shown, 3 completed, 4 closed, 5 clicked. Any
    /// other code is ignored.
    /// </summary>
    [MonoPInvokeCallback(typeof(AEADEventCallback))]
    public static void eventcallback(int a)
    {
        if (a == 1)
        {
            onRequestSuccessPt();
        }
        if (a == 2)
        {
            onShowSuccessPt();
        }
        if (a == 3)
        {
            onCompletedPt();
        }
        if (a == 4)
        {
            onClosedPt();
        }
        if (a == 5)
        {
            onAdClickedPt();
        }
    }

    [MonoPInvokeCallback(typeof(AEADFailCallback))]
    public static void failcallback(string a)
    {
        loadFailedPt(a);
    }

    // Delegate declarations
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void AEADEventCallback(int a);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void AEADFailCallback(string a);
    /// <summary>
    /// A no-argument handler type used for every event except failure.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void AEADALLEventCallback();
}
