/*
 * Facebook login for sign-in and account binding through the Facebook SDK. A login reports its
 * result to Lua with its reason; the bind confirmation reports the account the SDK holds (empty
 * when none).
 */
using System.Collections.Generic;
using BRASABEX.Engine.Common;
using Facebook.Unity;

/// <summary>
/// A plain class, not a component. Inst creates the single instance lazily on first access.
/// </summary>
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

    /// <summary>
    /// If the SDK is not ready, FB.Init runs first and the login starts from its completion
    /// callback; reason travels along and reaches Lua as an int.
    /// </summary>
    public void FBLogin(EAuthenticateReason reason)
    {
        if (FB.IsInitialized)
            LogIn(reason);
        else
            FB.Init(() => LogIn(reason));
    }

    /// <summary>
    /// Reports synchronously. The user id is empty when no access token is held, for example before
    /// any login.
    /// </summary>
    public void RequestBindConfirm()
    {
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnFBBindAccountConfirm != null)
            XLuaManager.notifyCallback.UniWebViewManager_OnFBBindAccountConfirm(AccessToken.CurrentAccessToken != null ? AccessToken.CurrentAccessToken.UserId : string.Empty);
    }

    private void LogIn(EAuthenticateReason reason)
    {
        // Only the public_profile read permission is requested.
        FB.LogInWithReadPermissions(new List<string> { "public_profile" }, result =>
        {
            Debugger.LogOutput("FaceBookManager.FBLogin " + reason + ": " + (result.AccessToken != null ? "signed in" : result.Error));
            // Without a Lua handler, the result is only logged.
            if (XLuaManager.notifyCallback == null)
                return;
            // Any present access token counts as success; otherwise Lua gets the cancelled flag
            // and the error text.
            if (result.AccessToken != null)
            {
                if (XLuaManager.notifyCallback.UniWebViewManager_OnFBLoginSucced != null)
                    XLuaManager.notifyCallback.UniWebViewManager_OnFBLoginSucced((int)reason);
            }
            else if (XLuaManager.notifyCallback.UniWebViewManager_OnFBLoginFaild != null)
                XLuaManager.notifyCallback.UniWebViewManager_OnFBLoginFaild((int)reason, result.Cancelled, result.Error);
        });
    }
}
