/*
 * Sign-in with Google Play Games for login and account binding. The sign-in result goes to Lua
 * with its reason; once signed in, the server auth code follows.
 */
using BRASABEX.Engine.Common;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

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
        PlayGamesPlatform.Instance.Authenticate(status =>
        {
            Debugger.LogOutput("GooglePlayGameManager.GamesSignIn " + reason + ": " + status);
            bool success = status == SignInStatus.Success;
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifyGPGSAuthResult != null)
                XLuaManager.notifyCallback.UniWebViewManager_OnNotifyGPGSAuthResult((int)reason, success);
            if (!success)
                return;
            PlayGamesPlatform.Instance.RequestServerSideAccess(false, code =>
            {
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnReceiveGPGSAuthCode != null)
                    XLuaManager.notifyCallback.UniWebViewManager_OnReceiveGPGSAuthCode((int)reason, code);
            });
        });
    }
}
