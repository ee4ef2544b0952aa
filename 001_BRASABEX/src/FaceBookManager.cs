/*
 * Facebook login for sign-in and account binding. No Facebook account can log in from this
 * build, so a login reports failure (not a cancel) to Lua with its reason, and the bind
 * confirmation reports that no account is bound.
 */
using BRASABEX.Engine.Common;

public class FaceBookManager
{
    private static FaceBookManager s_Inst;

    public static FaceBookManager Inst
    {
        get
        {
            if (s_Inst == null)
                s_Inst = new FaceBookManager();
            return s_Inst;
        }
    }

    public void FBLogin(EAuthenticateReason reason)
    {
        Debugger.LogOutput("FaceBookManager.FBLogin " + reason + ": Facebook is not available");
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnFBLoginFaild != null)
            XLuaManager.notifyCallback.UniWebViewManager_OnFBLoginFaild((int)reason, false, "Facebook is not available");
    }

    public void RequestBindConfirm()
    {
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnFBBindAccountConfirm != null)
            XLuaManager.notifyCallback.UniWebViewManager_OnFBBindAccountConfirm(string.Empty);
    }
}
