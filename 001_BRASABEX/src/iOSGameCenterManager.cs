/*
 * Sign-in with Game Center for login and account binding, through the engine's Social API. The
 * result goes to Lua with its reason; once signed in, the player's id follows for the server to
 * verify. The bind confirmation reports the signed-in player (empty when none).
 */
using BRASABEX.Engine.Common;
using UnityEngine;

public class iOSGameCenterManager
{
    private static iOSGameCenterManager s_Inst;

    public static iOSGameCenterManager Inst
    {
        get
        {
            if (s_Inst == null)
                s_Inst = new iOSGameCenterManager();
            return s_Inst;
        }
    }

    public void Authenticate(EAuthenticateReason reason)
    {
        Social.localUser.Authenticate((success, error) =>
        {
            Debugger.LogOutput("iOSGameCenterManager.Authenticate " + reason + ": " + (success ? "signed in" : error));
            if (XLuaManager.notifyCallback == null)
                return;
            if (XLuaManager.notifyCallback.UniWebViewManager_OnNotifyiOSAuthResult != null)
                XLuaManager.notifyCallback.UniWebViewManager_OnNotifyiOSAuthResult((int)reason, success);
            if (success && XLuaManager.notifyCallback.UniWebViewManager_OnReceiveGameCenterVerifyReceipt != null)
                XLuaManager.notifyCallback.UniWebViewManager_OnReceiveGameCenterVerifyReceipt((int)reason, Social.localUser.id);
        });
    }

    public void RequestBindConfirm()
    {
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnIOSGameCenterBindAccountConfirm != null)
            XLuaManager.notifyCallback.UniWebViewManager_OnIOSGameCenterBindAccountConfirm(Social.localUser.authenticated ? Social.localUser.id : string.Empty);
    }
}
