/*
 * Exposes the native tracker functions of the iOS build behind static methods that mirror the
 * Android AdEngine calls. Plain calls pass strings, ints and bools straight through. Calls that
 * take callbacks first turn managed delegates into native function pointers, which native code
 * later calls to report results. With TrackerCallback and PreloadCallback, those pointers lead to
 * static methods that invoke handlers stored from the game. Purchase codes arrive as raw ints
 * here, so callers cast the AdEngine enums themselves.
 */
using System;
using System.Runtime.InteropServices;

public class AdEngineForIOS
{
    /// <summary>
    /// __Internal resolves these symbols from the statically linked app binary rather than a
    /// separate library, as Unity requires on iOS.
    /// </summary>
    [DllImport("__Internal" )]
    public static extern void ad_initWithAppId(string appId,string channelId,IntPtr callback);

    [DllImport("__Internal")]
    public static extern void ad_setGDPR(bool flag);

    [DllImport("__Internal")]
    public static extern void ad_setAdult(bool adult);

    [DllImport("__Internal")]
    public static extern void ad_registerWithServer(string server, string account, string userId);
    [DllImport("__Internal")]
    public static extern void ad_loginWithServer(string server, string account, string userId);
    [DllImport("__Internal")]
    public static extern void ad_payWithServer(string server, string account, string userId, string orderId, int amount, int unit, int paytype);
    [DllImport("__Internal")]
    public static extern void ad_createRoleWithServer(string server, string account, string userId, string roleName);
    [DllImport("__Internal")]
    public static extern void ad_update();
    [DllImport("__Internal")]
    public static extern void ad_logoutWithServer(string server, string account, string userId, int lv);
    [DllImport("__Internal")]
    public static extern void ad_showAdVideoWithPlacementId(string placementId, IntPtr eventcallback, IntPtr failCallback);
    [DllImport("__Internal")]
    public static extern void ad_cacheAdVideoWithPlacementId(string placementId, IntPtr callback);  
    [DllImport("__Internal")]
    public static extern bool ad_deleteCacheAdDataWithPlacementId(string placementId);
    [DllImport("__Internal")]
    public static extern bool ad_checkCacheAdDataWithPlacementId(string placementId);
    [DllImport("__Internal")]
    public static extern void ad_destroy();

    public static void initWithAppId(string appId, string channelId, InitializeListener.AEInitCallback callback)
    {
        // The pointer does not keep the delegate alive. The caller must hold a reference, or pass
        // a static method, for as long as native code may call back, or the collector can reclaim
        // it.
        IntPtr intPtr = Marshal.GetFunctionPointerForDelegate(callback);
        ad_initWithAppId(appId, channelId, intPtr);
    }
    public static void setGDPR(bool flag)
    {
        ad_setGDPR(flag);
    }
    public static void setAdult(bool adult)
    {
        ad_setAdult(adult);
    }

    public static void registerWithServer(string server, string account, string userId)
    {
        ad_registerWithServer(server, account, userId);
    }

    public static void loginWithServer(string server, string account, string userId)
    {
        ad_loginWithServer(server, account, userId);
    }

    public static void payWithServer(string server, string account, string userId, string orderId, int amount, int unit, int paytype)
    {
        ad_payWithServer(server, account, userId, orderId, amount, unit, paytype);
    }

    public static void createRoleWithServer(string server, string account, string userId, string roleName)
    {
        ad_createRoleWithServer(server, account, userId, roleName);
    }

    public static void update()
    {
        ad_update();
    }

    public static void logoutWithServer(string server, string account, string userId, int lv)
    {
        ad_logoutWithServer(server, account, userId, lv);
    }

    public static void showAdVideoWithPlacementId(string placementId, TrackerCallback.AEADEventCallback eventCallback, TrackerCallback.AEADFailCallback failCallback)
    {
        
        // Two pointers are built, one for numbered lifecycle events and one for failure text. With
        // TrackerCallback's eventcallback and failcallback, codes 1 to 5 reach the matching stored
        // handler.
        IntPtr eventPtr = Marshal.GetFunctionPointerForDelegate(eventCallback);
        IntPtr failPtr = Marshal.GetFunctionPointerForDelegate(failCallback);
        ad_showAdVideoWithPlacementId(placementId, eventPtr, failPtr);
    }

     
    public static void cacheAdVideoWithPlacementId(string placementId, PreloadCallback.AEMDLCallback callback)
    {
        // The same lifetime rule applies as in initWithAppId. PreloadCallback.iOSCallback forwards
        // codes 0 and 1 to the stored preload handler.
        IntPtr intPtr = Marshal.GetFunctionPointerForDelegate(callback);
        ad_cacheAdVideoWithPlacementId(placementId, intPtr);
    }

    /// <summary>
    /// Returns the native result as is, with no check on the placement id.
    /// </summary>
    public static bool deleteCacheAdDataWithPlacementId(string placementId)
    {
        return ad_deleteCacheAdDataWithPlacementId(placementId);
    }
    /// <summary>
    /// The iOS counterpart of AdEngine.isLoaded, for checking whether a placement has cached data
    /// before showing it.
    /// </summary>
    public static bool checkCacheAdDataWithPlacementId(string placementId)
    {
        return ad_checkCacheAdDataWithPlacementId(placementId);
    }
    public static void destroy()
    {
        ad_destroy();
    }

}
