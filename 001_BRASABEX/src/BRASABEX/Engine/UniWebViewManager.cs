/*
 * Hosts a single UniWebView component on this object and links it to the Lua layer through
 * XLuaManager.notifyCallback. The two URL-taking Show methods can rewrite the URL to a local page.
 * They create the component once, with its three event handlers, then set insets and options and
 * call Load. DestroyUniWebView undoes that setup, so the next Show builds a fresh view. Page
 * messages arrive in OnReceivedMessage, which hands them to Lua callbacks or platform managers, or
 * answers the page by evaluating a _UnityInvoke_Platform_ JavaScript call whose arguments pass
 * through EscapeJsString. The second namespace holds CTextureUtility, static helpers that blend
 * and split Texture2D pixel data.
 */
using System;
using UnityEngine;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.UI;

/// <summary>
/// 仅对热修复代码可见
/// </summary>
[XLua.ReflectionUse]
public class UniWebViewManager : MonoBehaviour
{
    /// <summary>
    /// 是否使用本地Web
    /// </summary>
    public static bool UseLocalWeb = true;

    /// <summary>
    /// 本地测试用的模式
    /// </summary>
    public static readonly string[] REPLACE_URLS = { "https://test.studio.example", "https://www.cardgame.example" };

    #region UniWebView singleton
    /// <summary>
    /// Set while a CAppClient.LoadUUIDFromExternal request started by RequestVistorUUID is pending.
    /// Further RequestVistorUUID messages are dropped until that request's callback clears the
    /// flag.
    /// </summary>
    private bool _isRequestExternalPer;
    /// <summary>
    /// The one web view this manager drives. It is null before the first Show call and after
    /// DestroyUniWebView. Outside the two URL-taking Show methods, every use of it is behind a null
    /// check.
    /// </summary>
    private UniWebView m_UniWebView;

    // Singleton
    public static UniWebViewManager Inst { get; private set; }

    /// <summary>
    /// Registers the singleton instance.
    /// </summary>	  
    protected void Awake()
    {
        // Utilities.CheckMultipleInst receives the previous Inst before it is overwritten, and the
        // newest Awake always ends up as the singleton.
        Utilities.CheckMultipleInst(Inst);
        Inst = this;
    } // Awake
    #endregion

    /// <summary>
    /// Notes:HTML目录下的网页文件需要加载在StreamingAssets Defalut文件夹中
    /// </summary>
    /// <param name="url"></param>
    private string UrlToLocalPage(string url)
    {
        // Lua can claim a URL through UniWebViewManager_FuncIsUrlInWeb. When it returns true the
        // URL is used unchanged and no prefix replacement happens. With no callback set, the
        // replacement always runs.
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_FuncIsUrlInWeb != null)
        {
            if (XLuaManager.notifyCallback.UniWebViewManager_FuncIsUrlInWeb(url))
            {
                return url;
            }
        }
       

        // Every occurrence of each REPLACE_URLS prefix is replaced by the local root. For example,
        // the first prefix followed by /html/index.html becomes the local root followed by
        // /html/index.html. A URL that contains no prefix comes back unchanged.
        for (int i = 0, count = REPLACE_URLS.Length; i < count; i++)
        {
            string replaceMode = REPLACE_URLS[i];
            url = url.Replace(replaceMode, GetLocalRootPath());
        }

        string localUrl = url;

        return localUrl;
    }

    private string GetLocalRootPath()
    {
        // The same fixed root replaces every prefix: a file URL under the Android asset root,
        // whatever platform is running.
        return "file:///android_asset";
    }

    /// <summary>
    /// 将字符串转义为 JavaScript 双引号字符串字面量的内容
    /// </summary>
    private static string EscapeJsString(string value)
    {
        // Null and empty both give an empty string, so callers can place the result straight
        // inside a quoted JavaScript argument.
        if (string.IsNullOrEmpty(value))
            return string.Empty;
        System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length + 16);
        foreach (char c in value)
        {
            if (c == '\\' || c == '"' || c == '\'' || c == '<' || c == '>' || c == '&' || c < 0x20 || c == '\u2028' || c == '\u2029')
                sb.AppendFormat("\\u{0:x4}", (int)c);
            else
                sb.Append(c);
        }
        return sb.ToString();
    }


    /// <summary>
    /// 显示全屏 webview
    /// </summary>
    /// <param name="url"></param>
    /// <param name="bLoadOnStart"></param>
    /// <param name="bAutoShowWhenLoad"></param>
    public void ShowUniWebViewFullScreen(string url,
                                         bool bLoadOnStart = false,
                                         bool bAutoShowWhenLoad = false,
                                         bool bShowToolbar = true,
                                         System.Nullable<Color> webviewBgColor = null)
    {
        // The rewrite happens first, so the url stored on the view is already the local one.
        if (UseLocalWeb)
            url = UrlToLocalPage(url);

        // Any UniWebView already on this object is reused. Only a newly added one gets the URL
        // scheme, background color and the three handlers. So handlers are subscribed once per
        // component, and webviewBgColor has no effect while a view exists.
        m_UniWebView = gameObject.GetComponent<UniWebView>();
        if (m_UniWebView == null)
        {
            m_UniWebView = gameObject.AddComponent<UniWebView>();
            // Adds the unisdk-jsbridge scheme to those the view reports as messages, which
            // OnReceivedMessage then handles.
            m_UniWebView.AddUrlScheme("unisdk-jsbridge");
            // A null color falls back to white.
            webviewBgColor = webviewBgColor ?? Color.white;
            this.m_UniWebView.SetBackgroundColor(webviewBgColor.Value);
            m_UniWebView.OnLoadComplete += OnLoadComplete;
            m_UniWebView.OnReceivedMessage += OnReceivedMessage;
            m_UniWebView.OnEvalJavaScriptFinished += OnEvalJavaScriptFinished;

        }

        m_UniWebView.url = url;

        // Insets are not passed by the caller. They come from UniWebView.InsetsForScreen, applied
        // to UIManager's CommonUIRoot and its RectTransform.
        m_UniWebView.insets = UniWebView.InsetsForScreen(UIManager.instance.CommonUIRoot, UIManager.instance.CommonUIRoot.GetComponent<RectTransform>());

        // The options are written on every call, even for a reused view. Load is called only after
        // url, insets and options are all set.
        m_UniWebView.loadOnStart = bLoadOnStart;
        m_UniWebView.autoShowWhenLoadComplete = bAutoShowWhenLoad;
        m_UniWebView.toolBarShow = bShowToolbar;
        m_UniWebView.Load();
    }

    /// <summary>
    /// 显示 webview
    /// </summary>
    /// <param name="url"></param>
    /// <param name="insets"></param>
    /// <param name="bLoadOnStart"></param>
    /// <param name="bAutoShowWhenLoad"></param>
    public void ShowUniWebView(string url,
                               Vector4 insets,
                               bool bLoadOnStart = false,
                               bool bAutoShowWhenLoad = false,
                               bool bShowToolbar = true,
                               System.Nullable<Color> webviewBgColor = null)
    {
        if (UseLocalWeb)
            url = UrlToLocalPage(url);

        // Same create-once logic as ShowUniWebViewFullScreen. This method differs only in taking
        // insets from the caller.
        m_UniWebView = gameObject.GetComponent<UniWebView>();
        if (m_UniWebView == null)
        {
            m_UniWebView = gameObject.AddComponent<UniWebView>();
            webviewBgColor = webviewBgColor ?? Color.white;
            this.m_UniWebView.SetBackgroundColor(webviewBgColor.Value);
            this.m_UniWebView.AddUrlScheme("unisdk-jsbridge");
            m_UniWebView.OnLoadComplete += OnLoadComplete;
            m_UniWebView.OnReceivedMessage += OnReceivedMessage;
            m_UniWebView.OnEvalJavaScriptFinished += OnEvalJavaScriptFinished;

        }

        m_UniWebView.url = url;
        // Each Vector4 component is cast to int, which truncates toward zero (10.7 becomes 10,
        // -0.5 becomes 0). The values are passed in x, y, z, w order.
        m_UniWebView.insets = new UniWebViewEdgeInsets((int)insets.x,
                                                       (int)insets.y,
                                                       (int)insets.z,
                                                       (int)insets.w);
        m_UniWebView.loadOnStart = bLoadOnStart;
        m_UniWebView.autoShowWhenLoadComplete = bAutoShowWhenLoad;
        m_UniWebView.toolBarShow = bShowToolbar;
        m_UniWebView.Load();
    }

    /// <summary>
    /// WebView加载成功回调
    /// </summary>
    /// <param name="webView"></param>
    /// <param name="success"></param>
    /// <param name="errorMessage"></param>
    private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        // On success Lua receives the view's current URL. On failure it receives an empty string,
        // its only failure signal, because errorMessage is not forwarded.
        if (success)
        {
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifyWebViewLoadComplete != null)
            {
                XLuaManager.notifyCallback.UniWebViewManager_OnNotifyWebViewLoadComplete(webView.url);
            }
        }
        else
        {
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifyWebViewLoadComplete != null)
            {
                XLuaManager.notifyCallback.UniWebViewManager_OnNotifyWebViewLoadComplete(string.Empty);
            }
        }
    }

    /// <summary>
    /// H5界面是否加载完成处理
    /// </summary>
    public void NotifyOpenWebView()
    {
        // Shows a view that was loaded without auto-show. It does nothing if no view exists.
        if (m_UniWebView != null)
            m_UniWebView.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
    }

    /// <summary>
    /// 接受来自web端的通知
    /// </summary>
    /// <param name="webView"></param>
    /// <param name="message"></param>
    private void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
        Debugger.LogOutputFormat("C#: [OnReceivedMessage] recived data");
        // path is null only when the raw message failed to parse, and in that case args is null
        // too. This check therefore also guards every args lookup below.
        if (message.path != null)
        {
            // Each path below is tested by its own if, compared case-insensitively, so a match
            // does not stop the later comparisons. Only RequestVistorUUID can leave the method
            // early.
            Debugger.LogOutputFormat("[OnReceivedMessage] {0}", message.path); //message.path 可用于简单动作，例如照片保存等

            //ios game center login
            if (message.path.Equals("iOSAuthRequest", StringComparison.OrdinalIgnoreCase))
            {
                // Login, bind and change-bind requests call the same manager methods and differ
                // only in the EAuthenticateReason they pass.
                iOSGameCenterManager.Inst.Authenticate(EAuthenticateReason.eLogin);
            }


            //google play game login
            if (message.path.Equals("GPGSAuthRequest", StringComparison.OrdinalIgnoreCase))
            {
                GooglePlayGameManager.Inst.GamesSignIn(EAuthenticateReason.eLogin);
            }


            //FaceBook login
            if (message.path.Equals("FBAuthRequest", StringComparison.OrdinalIgnoreCase))
            {
                FaceBookManager.Inst.FBLogin(EAuthenticateReason.eLogin);
            }

            //发送鱿鱼的jv token
            if (message.path.Equals("NotifySendAppJVToken", StringComparison.OrdinalIgnoreCase))
            {
                // The token is saved locally before Lua is told, so it is stored even when no Lua
                // callback is set.
                string jvtoken = message.args["jvtoken"];
                CAppClient.SaveJVTokenToLocal(jvtoken);
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifySendAppJVToken != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnNotifySendAppJVToken(jvtoken);
                }
            }

            //快速开始返回是否是正式账号
            if (message.path.Equals("NotifySendAppQuickStartJVToken", StringComparison.OrdinalIgnoreCase))
            {
                // Handled like NotifySendAppJVToken, but reported to a separate Lua callback.
                string jvtoken = message.args["jvtoken"];
                CAppClient.SaveJVTokenToLocal(jvtoken);
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifySendAppQuickStartJVToken != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnNotifySendAppQuickStartJVToken(jvtoken);
                }
            }

            //点击登录的返回的登录结果
            if (message.path.Equals("NotifyNormalizeResult", StringComparison.OrdinalIgnoreCase))
            {
                // isSuccess is forwarded as the raw string, without parsing.
                string isSuccess = message.args["isSuccess"];
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifyNormalizeResult != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnNotifyNormalizeResult(isSuccess);
                }
            }


            //发送关闭UIWebView通知
            if (message.path.Equals("NotifyCloseUniWebView", StringComparison.OrdinalIgnoreCase))
            {
                // Removes the view. The next Show call creates a new one with fresh handlers.
                DestroyUniWebView();
            }

            //Web请求fbtoken
            if (message.path.Equals("RequestLoginFB", StringComparison.OrdinalIgnoreCase))
            {
                Debug.Log("点赞页面打开");
                string jvtoken = CAppClient.LoadJVTokenFromLocal();
                if (m_UniWebView != null)
                {
                    string fn = string.Format("_UnityInvoke_Platform_LoginFB(\"{0}\")", EscapeJsString(jvtoken));
                    m_UniWebView.EvaluatingJavaScript(fn);
                }
            }

            //点赞信息

            if (message.path.Equals("NotifyGetLike", StringComparison.OrdinalIgnoreCase))
            {
                Debug.Log("获取到点赞信息");
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifyRequestGetLike != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnNotifyRequestGetLike();
                }
            }

            if (message.path.Equals("NotifyCancelLike", StringComparison.OrdinalIgnoreCase))
            {

            }

            //请求是否需求显示同意弹窗
            if (message.path.Equals("RequestGetConsentBoxType", StringComparison.OrdinalIgnoreCase))
            {
                // The same Lua value is sent here on its own, and as the last argument of the
                // RequestGetUUID and RequestGetUUIDAndCenterToken replies.
                string result = XLuaManager.notifyCallback.UniWebViewManager_FuncGetConsenboxType();
                if (m_UniWebView != null)
                {
                    string webResult = string.Format("_UnityInvoke_Platform_SendConsentBoxType(\"{0}\")", EscapeJsString(result));
                    m_UniWebView.EvaluatingJavaScript(webResult);
                }
            }

            //请求获取UUID
            if (message.path.Equals("RequestGetUUID", StringComparison.OrdinalIgnoreCase))
            {
                // Two escaped arguments are sent: the UUID first, then the consent-box type.
                string uuid = Utilities.GetAppTimeUUID();
                string type = XLuaManager.notifyCallback.UniWebViewManager_FuncGetConsenboxType();
                if (m_UniWebView != null)
                {
                    string webResult = string.Format("_UnityInvoke_Platform_SendUUID(\"{0}\", \"{1}\")", EscapeJsString(uuid), EscapeJsString(type));
                    m_UniWebView.EvaluatingJavaScript(webResult);
                }
            }

            //请求中心服JVToken
            if (message.path.Equals("RequestGetCenterToken", StringComparison.OrdinalIgnoreCase))
            {
                string centerToken = CAppClient.LoadJVTokenFromLocal();
                if (m_UniWebView != null)
                {
                    string webResult = string.Format("_UnityInvoke_Platform_GetCenterToken(\"{0}\")", EscapeJsString(centerToken));
                    m_UniWebView.EvaluatingJavaScript(webResult);
                }
            }

            //请求游客的UUID
            if (message.path.Equals("RequestVistorUUID", StringComparison.OrdinalIgnoreCase))
            {

                // Returning here ends the whole handler. No later branch could match anyway,
                // because each one tests a different path.
                if (_isRequestExternalPer)
                    return;
                _isRequestExternalPer = true;

                CAppClient.LoadUUIDFromExternal((string uuid) =>
                {
                    // The flag is cleared before the reply. The next request is then accepted even
                    // if the view was destroyed meanwhile and no reply goes out.
                    _isRequestExternalPer = false;

                    if (m_UniWebView != null)
                    {
                        string webResult = string.Format("_UnityInvoke_Platform_SendVistorUUID(\"{0}\")", EscapeJsString(uuid));
                        m_UniWebView.EvaluatingJavaScript(webResult);
                    }
                });
            }

            //点击登录的返回的登录结果
            if (message.path.Equals("RequestFormalAccount", StringComparison.OrdinalIgnoreCase))
            {
                // type is handed to Lua as the raw string.
                string type = message.args["type"];
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifyFormalAccountLogin != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnNotifyFormalAccountLogin(type);
                }
            }

            //Web请求uuid 和 centertoken
            if (message.path.Equals("RequestGetUUIDAndCenterToken", StringComparison.OrdinalIgnoreCase))
            {
                // Three escaped arguments are sent in order: UUID, center token, consent-box type.
                string uuid = Utilities.GetAppTimeUUID();
                string centerToken = CAppClient.LoadJVTokenFromLocal();
                string type = XLuaManager.notifyCallback.UniWebViewManager_FuncGetConsenboxType();
                if (m_UniWebView != null)
                {
                    string webResult = string.Format("_UnityInvoke_Platform_GetUUIDAndCenterToken(\"{0}\", \"{1}\", \"{2}\")", EscapeJsString(uuid), EscapeJsString(centerToken), EscapeJsString(type));
                    m_UniWebView.EvaluatingJavaScript(webResult);
                }
            }

            //H5链接跳转
            if (message.path.Equals("openURL", StringComparison.OrdinalIgnoreCase))
            {
                string url = message.args["url"];
                string https_site_url = "https://" + url;
                Application.OpenURL(https_site_url);
            }

            // 请求打开gamecenter绑定页面
            if (message.path.Equals("RequestBindiOSGameCenter", StringComparison.OrdinalIgnoreCase))
            {
                iOSGameCenterManager.Inst.Authenticate(EAuthenticateReason.eBind);
            }

            // 请求打开google play game绑定页面
            if (message.path.Equals("RequestBindGPGS", StringComparison.OrdinalIgnoreCase))
            {
                GooglePlayGameManager.Inst.GamesSignIn(EAuthenticateReason.eBind);
            }

            // 请求打开FaceBook绑定页面
            if (message.path.Equals("RequestBindFB", StringComparison.OrdinalIgnoreCase))
            {
                FaceBookManager.Inst.FBLogin(EAuthenticateReason.eBind);
            }


            // 请求打开FaceBook绑定页面
            if (message.path.Equals("RequestChangeBindFB", StringComparison.OrdinalIgnoreCase))
            {
                FaceBookManager.Inst.FBLogin(EAuthenticateReason.eChangeBind);
            }

            // 请求打开gamecenter绑定过后的确认提示页面
            if (message.path.Equals("RequestBindiOSGameCenterConfirm", StringComparison.OrdinalIgnoreCase))
            {
                iOSGameCenterManager.Inst.RequestBindConfirm();
            }

            // 请求打开google play game绑定过后的确认提示页面
            if (message.path.Equals("RequestBindGPGSConfirm", StringComparison.OrdinalIgnoreCase))
            {
                GooglePlayGameManager.Inst.GamesSignIn(EAuthenticateReason.eChangeBind);
            }

            // 请求打开FaceBook绑定过后的确认提示页面
            if (message.path.Equals("RequestBindFBConfirm", StringComparison.OrdinalIgnoreCase))
            {
                FaceBookManager.Inst.RequestBindConfirm();
            }

            //切换账号
            if (message.path.Equals("RequestSwitchAccount", StringComparison.OrdinalIgnoreCase))
            {
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifyRequestSwitchAccount != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnNotifyRequestSwitchAccount();
                }
            }


            //关闭WebView
            if (message.path.Equals("closeUI", StringComparison.OrdinalIgnoreCase))
            {
                // closeUI only destroys the view. closeTgWebPage, submitSucc and NotifyAgreeGDPR
                // below also destroy it first and then notify Lua.
                DestroyUniWebView();
            }

            //关闭TgWebPage
            if (message.path.Equals("closeTgWebPage", StringComparison.OrdinalIgnoreCase))
            {
                DestroyUniWebView();

                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnCloseTgWebPage != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnCloseTgWebPage();
                }
            }

            //关闭问卷调查
            if (message.path.Equals("submitSucc", StringComparison.OrdinalIgnoreCase))
            {
                DestroyUniWebView();

                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifySurverySubmitSucc != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnNotifySurverySubmitSucc();
                }
            }

            //打开UI界面
            if (message.path.Equals("OpenPlatformAuthWeb", StringComparison.OrdinalIgnoreCase))
            {
                // Both values must parse as integers, or nothing happens. Only a fullscreen value
                // of exactly 1 means full screen: "1" gives true, while "0" or "2" give false.
                string urltype = message.args["urltype"];
                string fullscreen = message.args["fullscreen"];

                int type = 0;
                int screenType = 0;
                if (int.TryParse(urltype, out type) && int.TryParse(fullscreen, out screenType) &&
                    XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnOpenWebPageByType != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnOpenWebPageByType(type, screenType == 1);

                }

            }

            //关闭GDPR网页
            if (message.path.Equals("NotifyAgreeGDPR", StringComparison.OrdinalIgnoreCase))
            {
                DestroyUniWebView();
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifyAgreeGDPR != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnNotifyAgreeGDPR();
                }
            }

            //请求活动网页数据
            if (message.path.Equals("RequestGetOpTgActivitesData", StringComparison.OrdinalIgnoreCase))
            {
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnRequestGetOpTgActivitesData != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnRequestGetOpTgActivitesData();
                }
            }

            //网页界面已经准备好显示
            if (message.path.Equals("RequestShowWebView", StringComparison.OrdinalIgnoreCase))
            {
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_ShowWebView != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_ShowWebView();
                }
            }

            //加载TG活动网页上显示数据完成
            if (message.path.Equals("RequestTgActivitesPageFinish", StringComparison.OrdinalIgnoreCase))
            {
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnRequestTgActivitesPageFinish != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnRequestTgActivitesPageFinish();
                }
            }

            //领取TG活动获得奖励
            if (message.path.Equals("NotifyGetTgReward", StringComparison.OrdinalIgnoreCase))
            {
                // The arguments are read as Type, Index and GroupId but passed to Lua as groupId,
                // type, index. Keys are case-sensitive because args uses the default ordinal
                // string comparer.
                string type = message.args["Type"];
                string index = message.args["Index"];
                string groupId = message.args["GroupId"];
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnGetOpActivitesTgReward != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnGetOpActivitesTgReward(groupId, type, index);
                }
            }

            //TG活动页传模式
            if (message.path.Equals("RequstTgForwardToMatch", StringComparison.OrdinalIgnoreCase))
            {
                string mode = message.args["mode"];
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnRequstTgForwardToMatch != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnRequstTgForwardToMatch(mode);
                }
            }

            // 节庆分享之分享大厅回流更新
            if (message.path.Equals("OnFestivalH5ShareUpdated", StringComparison.OrdinalIgnoreCase))
            {
                string url = message.args["url"];
                string isMission = message.args["isMission"];
                bool result;
                // bool.TryParse accepts only true or false in any letter case. Anything else,
                // including "1", leaves result false.
                bool.TryParse(isMission, out result);

                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnFestivalH5ShareUpdated != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_OnFestivalH5ShareUpdated(url, result);
                }
            }

            if (message.path.Equals("RequstIsNotchDevice", StringComparison.OrdinalIgnoreCase))
            {
                if (m_UniWebView != null)
                {
                    bool result = NativeUtility.DetectDeviceWithNotch();
                    // The page receives the text true or false as a quoted string argument, not a
                    // JavaScript boolean.
                    string webResult = string.Format("_UnityInvoke_Platform_SetNotchDevice(\"{0}\")", result ? "true" : "false");
                    m_UniWebView.EvaluatingJavaScript(webResult);
                }
            }

            if (message.path.Equals("RequestLanguageData", StringComparison.OrdinalIgnoreCase))
            {
                // Both table requests only hand their two arguments to Lua. No reply is sent to
                // the page from here.
                string tableName = message.args["tableName"];
                string countryCode = message.args["countryCode"];
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_GetLanguageData != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_GetLanguageData(tableName, countryCode);
                }
            }

            if (message.path.Equals("RequestTableData", StringComparison.OrdinalIgnoreCase))
            {
                string tableName = message.args["tableName"];
                string tableKey = message.args["tableKey"];
                if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_GetTableData != null)
                {
                    XLuaManager.notifyCallback.UniWebViewManager_GetTableData(tableName, tableKey);
                }
            }
        }
    }

    /// <summary>
    /// Results of every EvaluatingJavaScript call made through this view arrive here and are
    /// discarded.
    /// </summary>
    private void OnEvalJavaScriptFinished(UniWebView webView, string JsFuncResult)
    {
    }

    /// <summary>
    /// 销毁物体
    /// </summary>
    public void DestroyUniWebView()
    {
        if (m_UniWebView != null)
        {
            // The view is hidden, then all three handlers are unsubscribed before the component is
            // destroyed. The field is cleared so the Show methods add a new component.
            m_UniWebView.Hide(true, UniWebViewTransitionEdge.None, 0.4f, null);
            m_UniWebView.OnLoadComplete -= OnLoadComplete;
            m_UniWebView.OnReceivedMessage -= OnReceivedMessage;
            m_UniWebView.OnEvalJavaScriptFinished -= OnEvalJavaScriptFinished;

            Destroy(m_UniWebView);
            m_UniWebView = null;
        }
    }

    protected void OnApplicationPause(bool pauseStatus)
    {
        // Hides the view when the app pauses and shows it again when it resumes. With no view,
        // nothing happens.
        if (m_UniWebView != null)
            if (pauseStatus)
                m_UniWebView.Hide(true, UniWebViewTransitionEdge.None, 0.4f, null);
            else
                m_UniWebView.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
    }

    /// <summary>
    /// The code runs exactly as given. Unlike the reply branches above, nothing is escaped, so the
    /// caller must pass valid JavaScript.
    /// </summary>
    public void NotifyWebViewRunJsCode(string jsCodeStr)
    {
        if (m_UniWebView != null)
        {
            m_UniWebView.EvaluatingJavaScript(jsCodeStr);
        }
    }

    /// <summary>
    /// 通知lua层进入提交状态
    /// </summary>
    /// <param name="bEnter"></param>
    public void NotifyEnterModelState(bool bEnter)
    {
        // Lua is notified first, then the page, and the page is told only when a view exists.
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UniWebViewManager_OnNotifyShowWaitingState != null)
        {
            XLuaManager.notifyCallback.UniWebViewManager_OnNotifyShowWaitingState(bEnter);
        }

        if (m_UniWebView != null)
        {
            // Convert.ToInt32 turns true into 1 and false into 0, so the page function receives
            // the string "1" or "0".
            string fn = String.Format("_UnityInvoke_Platform_EnterModelState(\"{0}\")", Convert.ToInt32(bEnter).ToString());
            m_UniWebView.EvaluatingJavaScript(fn);
        }
    }


    /// <summary>
    /// Hide and the parameterless Show only toggle an existing view. The ShowUniWebView overload
    /// that takes a URL is the one that creates and loads a view.
    /// </summary>
    public void HideUniWebView()
    {
        if (m_UniWebView != null)
            m_UniWebView.Hide(true, UniWebViewTransitionEdge.None, 0.4f, null);
    }

    public void ShowUniWebView()
    {
        if (m_UniWebView != null)
            m_UniWebView.Show(true, UniWebViewTransitionEdge.None, 0.4f, null);
    }
}

namespace BRASABEX.Engine
{
    /// <summary>
    /// Static pixel helpers for Texture2D data. No state is kept between calls.
    /// </summary>
    public class CTextureUtility
    {
        /// <summary>
        /// Blends the first three channels as (fore * alpha + bg * (255 - alpha)) / 255, with
        /// integer truncation, clamped to 0..255, then stores alpha as the fourth channel. Example:
        /// fore 200, bg 100, alpha 51 gives (10200 + 20400) / 255 = 120. forecolor and bgcolor need
        /// at least three entries and color at least four.
        /// </summary>
        public static void AlphaBlend (int[] forecolor, int[] bgcolor, int alpha, int[] color)
        {
            for (int i = 0; i < 3; i++) {
                int num = (forecolor [i] * alpha + bgcolor [i] * (255 - alpha)) / 255;
                if (num < 0) {
                    num = 0;
                } else if (num > 255) {
                    num = 255;
                }
                color [i] = num;
            }
            color [3] = alpha;
        }

        /// <SUMMARY>
        /// 按红色通道将贴图混合为前景色与背景色，并写入alpha通道
        /// </SUMMARY>
        /// <RETURNS>贴图格式不是ARGB32时返回false</RETURNS>
        /// <param name="tex_ref">要处理的贴图</param>
        /// <param name="forecolor">前景色</param>
        /// <param name="bgcolor">背景色</param>
        public static bool DisturbCaptchaImage (Texture2D tex_ref,
                                                int forecolor,
                                                int bgcolor)
        {
            int width = tex_ref.width;
            int height = tex_ref.height;
            TextureFormat format = tex_ref.format;
            // Textures in any other format are left untouched and report false.
            if (format != TextureFormat.ARGB32) {
                return false;
            }
            Color[] pixels = tex_ref.GetPixels(0, 0, width, height);
            // Packed colors are unpacked low byte first: 0x00FF8040 gives {64, 128, 255} for
            // channels 0, 1 and 2. Bits above the third byte are ignored.
            int[] foreRgb = new int[]{
                forecolor >> 0 & 255,
                forecolor >> 8 & 255,
                forecolor >> 16 & 255
            };
            int[] bgRgb = new int[]{
                bgcolor >> 0 & 255,
                bgcolor >> 8 & 255,
                bgcolor >> 16 & 255
            };
            for (int j = 0; j < height; j++) {
                for (int k = 0; k < width; k++) {
                    // GetPixels returns rows one after another, so row j, column k sits at width *
                    // j + k.
                    int index = width * j + k;
                    // The pixel's red value alone sets the mix. Red 0 gives alpha 255 (pure
                    // foreground, opaque). Red 1 gives alpha 0 (background color, fully
                    // transparent). Red 0.5 gives (int)127.5 = 127. The original green, blue and
                    // alpha have no effect.
                    float weight = 1.0f - pixels [index].r;
                    int[] blended = new int[4];
                    CTextureUtility.AlphaBlend (foreRgb, bgRgb, (int)(weight * 255f), blended);
                    pixels [index].r = (float)blended [0] / 255f;
                    pixels [index].g = (float)blended [1] / 255f;
                    pixels [index].b = (float)blended [2] / 255f;
                    pixels [index].a = (float)blended [3] / 255f;
                }
            }
            // SetPixels writes the whole array back, and Apply pushes the changed pixels to the
            // GPU copy of the texture.
            tex_ref.SetPixels (pixels);
            tex_ref.Apply ();
            return true;
        }


        /// <summary>
        /// Copies each pixel's alpha into a new Alpha8 texture of the same size, then sets that
        /// pixel's alpha to zero in tex_ref, which is changed in place and keeps its RGB.
        /// </summary>
        public static void SplitToRGBAndAlpha (ref Texture2D tex_ref, out Texture2D tex_alpha)
        {
            tex_alpha = new Texture2D (tex_ref.width, tex_ref.height, TextureFormat.Alpha8, false);
            for (int i = 0; i < tex_ref.width; i++) {
                for (int j = 0; j < tex_ref.height; j++) {
                    Color pixel = tex_ref.GetPixel (i, j);
                    tex_alpha.SetPixel (i, j, new Color (0f, 0f, 0f, pixel.a));
                    pixel.a = 0f;
                    tex_ref.SetPixel (i, j, pixel);
                }
            }
        }
    }
}
