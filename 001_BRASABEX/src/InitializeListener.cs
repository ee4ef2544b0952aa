/*
 * Receives the init result from the Android SDK through a Java interface proxy and forwards the
 * error code to the game's delegate, a delegate type also handed to native code on iOS.
 */
using System.Runtime.InteropServices;
using UnityEngine;
public class InitializeListener : AndroidJavaProxy
{
    //底层回调给unity
    public AEInitCallback InitialPt;

    public InitializeListener(AEInitCallback callback) : base("com.zenvalor.dravoro.tracker.InitializeListener")
    {
        InitialPt = callback;
    }

    void callback(int errorCode)
    {
        InitialPt(errorCode);
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void AEInitCallback(int code);
}
