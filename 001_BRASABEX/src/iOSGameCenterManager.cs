/*
 * Sign-in with Game Center for login and account binding. No Game Center player can sign in from
 * this build, so an authentication reports failure to Lua with its reason, and the bind
 * confirmation reports that no account is bound.
 */
using BRASABEX.Engine.Common;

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
        Debugger.LogOutput("iOSGameCenterManager.Authenticate " + reason + ": Game Center is not available");
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifyiOSAuthResult != null)
            XLuaManager.notifyCallback.UniWebViewManager_OnNotifyiOSAuthResult((int)reason, false);
    }

    public void RequestBindConfirm()
    {
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnIOSGameCenterBindAccountConfirm != null)
            XLuaManager.notifyCallback.UniWebViewManager_OnIOSGameCenterBindAccountConfirm(string.Empty);
    }
}
