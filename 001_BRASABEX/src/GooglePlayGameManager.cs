/*
 * Sign-in with Google Play Games for login and account binding. No Play Games account can sign in
 * from this build, so a sign-in reports failure to Lua with its reason.
 */
using BRASABEX.Engine.Common;

public class GooglePlayGameManager
{
    private static GooglePlayGameManager s_Inst;

    public static GooglePlayGameManager Inst
    {
        get
        {
            if (s_Inst == null)
                s_Inst = new GooglePlayGameManager();
            return s_Inst;
        }
    }

    public void GamesSignIn(EAuthenticateReason reason)
    {
        Debugger.LogOutput("GooglePlayGameManager.GamesSignIn " + reason + ": Google Play Games is not available");
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifyGPGSAuthResult != null)
            XLuaManager.notifyCallback.UniWebViewManager_OnNotifyGPGSAuthResult((int)reason, false);
    }
}
