/*
 * Routes preload results to one static handler that both the Android proxy and the iOS callback
 * use. Each new PreloadCallback therefore replaces the handler on both platforms.
 */
using System.Runtime.InteropServices;
using XLua;
using UnityEngine;
public class PreloadCallback : AndroidJavaProxy
{
    //底层回调给unity
    public static AEMDLKCallback androidPt;//预加载回掉

    public PreloadCallback(AEMDLKCallback androidPt) : base("com.zenvalor.dravoro.tracker.PreloadCallback")
    {
        PreloadCallback.androidPt = androidPt;
    }

    /// <summary>
    /// Called by the Java side by name.
    /// </summary>
    void callback(int errorCode)
    {
        androidPt(errorCode);
    }

    /// <summary>
    /// The iOS entry point. Only codes 0 and 1 reach the handler, and any other value is dropped.
    /// </summary>
    [MonoPInvokeCallback(typeof(AEMDLCallback))]
    public static void iOSCallback(int a)
    {
        if (a == 0)
        {
            androidPt(a);
        }
        if (a == 1)
        {
            androidPt(a);
        }
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void AEMDLCallback(int a);//预加载回掉

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void AEMDLKCallback(int errorCode);//预加载回掉
}
