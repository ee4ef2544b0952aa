/*
 * Declares the bridge types that xLua scripts use to exchange callbacks and SDK calls with C#.
 * LuaNotifyHandler is a plain holder of public delegate fields grouped by feature, such as app
 * lifecycle, shop and payments, web view, login and sharing, ads, input, location, scenes and AR.
 * Nothing here assigns or invokes those fields, so each one stays null until other code fills it.
 * EnvSDKManager is a persistent MonoBehaviour whose static methods each forward their arguments to
 * a static method of one Android Java class through PlatformAndroidPlugins. Its Awake registers
 * the instance and runs the SDK initialization.
 */
using System;
using UnityEngine;

[XLua.ReflectionUse]
public class LuaNotifyHandler
{
    /// <summary>
    /// The attribute lets xLua generate an adapter so a Lua function can be assigned to this
    /// delegate type; because both parameters are out, the bound function must hand back two
    /// strings, which the C# caller reads after the call returns.
    /// </summary>
    [XLua.CSharpCallLua]
    public delegate void OnNotifyGetAdsInfo_t(out String strClaimCount, out String strTimeStamp);

    // UnityEngine系统底层回调
    public Action<bool> GameMain_m_lfOnApplicationFocus;                 // 参数1: 是否进入前台
    /// <summary>
    /// Takes no arguments, unlike the focus and pause callbacks beside it, which each pass a single
    /// bool through.
    /// </summary>
    public Action GameMain_m_lfOnApplicationQuit;
    public Action<bool> GameMain_m_lfOnApplicationPause;

    /// <summary>
    /// An unassigned field is null, so any code that raises this or another callback here must
    /// check for null first, or the call throws NullReferenceException.
    /// </summary>
    public Action<int> ProfileBagWnd_OnItemClick;

    // 玩家邮箱
    public Action<int> ProfileWnd_OnMailItemClick;   // 在点击邮件时弹出

    // 游戏结算-回调
    public Action GameMainDeckWnd_OnUnoVolumeReachLimit;        // uno音量大小达到阈值
    public Action<int> GameMainDeckWnd_OnPlayerHeadImageClick;   // uno音量达到阈值时点击玩家头像
    public Action GameMainDeckWnd_OnCardPilePointerDown;         // 摸牌次数到阈值时出现摸牌封面图时点击摸牌堆

    /************************* 游戏内商店相关回调  开始 *********************************/
    public Action<String> GameShopWnd_OnAdClick;                           // 点击广告
    public Action<int, int> GameShopWnd_OnItemClick;                       // 钻石界面点击商品
    public Action<String> GameShopWnd_OnSendReceipt;                       // 商品券购买成功
    public Action<bool> GameShopWnd_OnChangeMaskState;                     // 支付时根据支付类型调整遮罩的状态

    public Action<string> GameShopWnd_OnSendGoolePaySucc;                  // GP充值成功
    public Action<string> GameShopWnd_OnSendPaymentFail;                   // 支付成功，但验证失败
    public Action<string, string> GameShopWnd_OnSendApplePaymentFail;      // GP支付成功，但验证失败

    /// <summary>
    /// Typed with the out-parameter delegate declared above, so unlike the Action fields this one
    /// returns two strings to whoever invokes it; the diamond variant below works the same way.
    /// </summary>
    public LuaNotifyHandler.OnNotifyGetAdsInfo_t GameShopWnd_OnNotifyGetCoinAdsInfo;     // 收集金币界面收集成功 - 修改记录值
    public LuaNotifyHandler.OnNotifyGetAdsInfo_t GameShopWnd_OnNotifyGetDiamondAdsInfo;  // 收集钻石界面收集成功 - 修改记录值
    /************************* 游戏内商店相关回调  结束 *********************************/

    /************************* 应用内支付相关回调  开始 *********************************/
    // 参数1:产品Id;参数2:本地化价格;参数3:货币代码;参数4:货币符号
    public Action<string, string, string, string> PaymentHelperManager_OnNotifyGetProductInfoResult;
    public Action<string> PaymentHelperManager_OnQueryInventoryDetail; //  strInventoryDetail   -->   Google Play上的所有商品列表

    /// <summary>
    /// 脚本通知Android原生，进行本地交易查询（查询指定的productId）
    /// <summary>
    /// 点击已经购买但未消耗的商品按钮，由runtime调用Google Play插件的QueryInventoryAsync(false, storeProducts)，该回调返回GooglePlay服务器上该产品的信息
    public Action<string, string> PaymentHelperManager_OnNotifyQueryAppStoreProductInfoResult;
    /************************* 应用内支付相关回调  结束 *********************************/
    /***************************** UniWebView （webview）相关回调（WebView组件） 开始 ********************************/
    public Action<String> UniWebViewManager_OnNotifyWebViewLoadComplete;   // 通知网页是否加载结束
    /// <summary>
    /// (点击home按钮、游戏界面返回按钮、战斗界面返回按钮进行iOS的匿名授权回调)， Android在onResume时调用
    /// </summary>
    public Action<int, bool> UniWebViewManager_OnNotifyiOSAuthResult;                 //iOS匿名授权回调(1-获取到用户信息  2-匿名授权)

    /// <summary>
    /// (点击home按钮、游戏界面返回按钮、战斗界面返回按钮进行GPGS的匿名授权回调)，Android在onResume时调用
    /// </summary>
    public Action<int, bool> UniWebViewManager_OnNotifyGPGSAuthResult;                //查询匿名授权状态回调

    public Action<int, String> UniWebViewManager_OnReceiveGameCenterVerifyReceipt;    //GameCenter账号绑定的回调
    public Action<int, String> UniWebViewManager_OnReceiveGPGSAuthCode;               //GPGS账号绑定的回调

    public Action UniWebViewManager_OnNotifyCloseUniWebViewWnd;                       // GameNotice面板接收UniWebView主界面发送的关闭事件
    public Action<String> UniWebViewManager_OnNotifySendAppJVToken;                   // 发送AppJVToken
    public Action<String> UniWebViewManager_OnNotifySendAppQuickStartJVToken;         // 发送快速开始的JVToken
    public Action<String> UniWebViewManager_OnNotifyNormalizeResult;                  // 发送登录结果给账号
    public Action<bool> UniWebViewManager_OnNotifyShowWaitingState;                   // 显示账号转移参与过多唯一ID账号填写面板
    public Action UniWebViewManager_OnNotifyRequestSwitchAccount;                     // 请求进行账号归一
    public Action UniWebViewManager_OnNotifyRequestGetLike;                           // 请求获取问卷收藏
    public Action UniWebViewManager_OnNotifySurverySubmitSucc;                        // 问卷提交成功回调
    public Action<int, bool> UniWebViewManager_OnOpenWebPageByType;                   // 打开指定类型的web页面(客服、礼包商店使用)
    public Action UniWebViewManager_OnNotifyAgreeGDPR;                                // 欧盟要求是否允许上报基本设备状态的信息进行欧盟的GDPR同意
    public Action<String> UniWebViewManager_OnNotifyFormalAccountLogin;               // 进行正式账号的登录

    // 活动页面相关
    public Action UniWebViewManager_OnRequestGetOpTgActivitesData;                    // 获取运营活动推广数据
    /// <summary>
    /// Carries three strings in one call; a handler assigned here must accept all three in the same
    /// order the caller passes them.
    /// </summary>
    public Action<String, String, String> UniWebViewManager_OnGetOpActivitesTgReward; // 获取运营活动推广奖励
    public Action UniWebViewManager_OnRequestTgActivitesPageFinish;                   // 获取运营活动推广页面加载完成，通知Native将活动推广的图标设置为不闪动
    public Action<String> UniWebViewManager_OnRequstTgForwardToMatch;                 // 通过游戏PK来传递邀请过来的好友的visitLink
    public Action<String, bool> UniWebViewManager_OnFestivalH5ShareUpdated;           // 节日活动web页面分享成功后通知Native层也弹出对应的分享数+1飘字
    public Action UniWebViewManager_OnCloseTgWebPage;                                 // 关闭活动页面

    /***************************** UniWebView （webview）相关回调（WebView组件） 结束 ********************************/
    /***************************** FB相关回调 开始 ********************************/
    public Action<String, String> UniWebViewManager_GetLanguageData;                            // 通过key查找到对应数据库ID表中的value值
    public Action<String, String> UniWebViewManager_GetTableData;                                // 通过key查找到对应的Table表中的value值
    /// <summary>
    /// Login success passes only an int, while the failure callback below adds a bool and a string,
    /// so handlers for the two cases need different signatures.
    /// </summary>
    public Action<int> UniWebViewManager_OnFBLoginSucced;                                        // 登陆FB成功
    public Action<int, bool, String> UniWebViewManager_OnFBLoginFaild;                           // 登陆FB失败
    public Action<String> UniWebViewManager_OnFBSharePhotoUploadkSucced;                         // 分享照片上传成功
    public Action<String> UniWebViewManager_OnFBShareLinkSucced;                                 // 分享成功回调(显示飘字)
    public Action<bool, String> UniWebViewManager_OnFBShareLinkFaild;                            // 分享失败
    public Action<int, String> UniWebViewManager_OnGotFBMyInfo;                                  // 获取FB信息
    public Action<bool, String> UniWebViewManager_OnFBInvitedSucceed;                            // Dialog邀请回调(isCancel,message)
    public Action<String> UniWebViewManager_OnIOSGameCenterBindAccountConfirm;                   // 接受Gamecenter账号绑定结果
    public Action<String> UniWebViewManager_OnGPGSBindAccountConfirm;                            // 接受GPGS账号绑定结果
    public Action<String> UniWebViewManager_OnFBBindAccountConfirm;                              // 接受FB账号绑定结果
    /***************************** FB相关回调 结束 ********************************/
    /***************************** UniWebView(ios) 相关回调 开始 ********************************/
    public Func<String> UniWebViewManager_FuncGetConsenboxType;   // 获取Consent弹窗类型
    /// <summary>
    /// Func fields return a value to C#; if several handlers are combined with +=, invoking the
    /// field returns only the last handler's result, so only one answer reaches the caller.
    /// </summary>
    public Func<String, bool> UniWebViewManager_FuncIsUrlInWeb;   // 判断当前网页IOSUniWebView中网址是否当前正在加载中
    public Action UniWebViewManager_ShowWebView;
    /***************************** UniWebView(ios) 相关回调 结束 ********************************/
    /***************************** AndroidNative 相关回调 开始 ********************************/
    public Func<bool> Android_FuncIsDeviceNotch;                   // 是否是刘海屏
    /***************************** AndroidNative 相关回调 结束 ********************************/

    public Action<String, String> OnAdDidFailWithError;  // 广告加载失败回调
    public Action<String> OnAdDidLoad; //广告加载成功回调
    public Action OnAdDidClick;      //广告点击回调
    public Action OnAdWillLogImpressio; //广告视频播放回调
    /// <summary>
    /// Close and opening notifications carry no arguments, so a handler cannot tell from the call
    /// alone which ad they refer to.
    /// </summary>
    public Action OnAdDidClose;
    public Action<String> OnAdMediationAdapterName;  // 广告的中介类型
    public Action OnAdOpening;

    public Action<bool, string> onNatvieShareCallback;
    public Action<string> onDeepLinkCallback; //  for GameDeepLinkManager.cs
    public Action<string> onShowMessage;
    public Action<string> onBulletinWndMessage;
    public Action<bool, string> teamAppRequestCallback;
    public Action<bool, string, string> queryFBFriendsCallback;
    public Action<string, string> getAppLinkCallback;
    public Action<string, string> askLinkInfoByRequestId;
    /// <summary>
    /// The last type argument of Func is the return type: this one takes three strings and returns
    /// a string, while the font variant below takes two strings and an int.
    /// </summary>
    public Func<string, string, string, string> LocalizeText_GetLocalizeDesignData; // 本地化文本使用的方法
    public Func<string, string, int, string> LocalizeFont_GetLocalizeDesignData; // 本地化字体使用的方法
    /// <summary>
    /// Takes a string and an int and returns a bool; like every Func here, invoking it while
    /// unassigned throws rather than returning false.
    /// </summary>
    public Func<string, int, bool> LocalizeFont_LocalizeKeyIsAvailable; //本地化关键字是否可用
    /// <summary>
    /// Passes a string, a Vector2 and a GameObject together; the touch variant below adds a leading
    /// bool to the same kind of data.
    /// </summary>
    public Action<string, Vector2, GameObject> InputHandler_OnTapOnScreen;
    public Action InputHandler_OnTapOnScreenAfterMove;

    public Action<string> InputHandler_OnTapOnObject;


    public Action<bool, Vector2, string, GameObject> InputHandler_OnTouchOnScreen;
    /// <summary>
    /// System.Action and Action name the same type here because of the using System directive, so
    /// the prefix changes nothing.
    /// </summary>
    public System.Action<float, float, float, float> InputHandler_OnTouchMoveOnNonUI;
    public System.Action<string> InputHandler_OnTouchOnObject;
    public System.Action<string> InputHandler_OnTapOnObjectAfterMove;
    public System.Action InputHandler_OnClickNavigationBack;

    public Action<float, float, double> LocationCallbackHandler_OnUpdateLocationInfo;
    public Action<bool> LocationCallbackHandler_OnUpdateLocationResult;
    public Action<BRASABEX.Engine.Scene.CoreScene> CCoreSceneMgrHandler_OnMainSceneCreated;
    public Action<BRASABEX.Engine.Scene.CoreScene> CCoreSceneMgrHandler_OnDestroyMainScene;
    public Action<string, float> CMetaSceneHandler_OnLoading;
    public Action<string> CMetaSceneHandler_OnFinishedLoadUnityScene;
    public Action CMetaSceneHandler_BeforeDestoryUnityScene;
    public Action CMetaSceneHandler_OnDestoryUnityScene;
    public Func<bool> CMetaSceneHandler_IsMainPlayerReady;
    public Action CMetaSceneHandler_OnLoadingHide;
    public Action<string> RichText_OnRichTextHrefClick;

    public Action<BRASABEX.Engine.EnumPatchResult> VersionCheckManager_OnVersionCheckCallback;
    public Action<Component, string> UGUISoundEffectUnit_OnSoundEffectTriggerHandle;

    /// <summary>
    /// Receives an int and a template object and returns a bool to the caller; the chat panel field
    /// below has the same shape with its own template type.
    /// </summary>
    public Func<int, PromoteAniWnd_ItemTemplate, bool> PromoteAniWnd_OnUpdateItem;
    public Func<int, ChatPanelWndMain_Template, bool> ChatPanelWndMain_OnUpdateItem;
    public Action CClientCardTableMgr_OnClosePermissionServiceWnd;
    public System.Action PermissionRequestFinished;

    /// <summary>
    /// Each AR callback receives two values of the same type in one call, and handlers must keep
    /// the order in which the caller passes them.
    /// </summary>
    public Action<UnityEngine.XR.iOS.ARWorldMappingStatus, UnityEngine.XR.iOS.ARWorldMappingStatus> AR_OnWorldMapStatusChanged;
    public Action<UnityEngine.XR.iOS.ARTrackingStateReason, UnityEngine.XR.iOS.ARTrackingStateReason> AR_OnTrackingReasonChanged;
    public Action<Vector3, Vector3> AR_OnMasterWorldRootRetrived;

    public Action<GameObject, String> UpdateSpectatorFBFriendIcon;
}



/// <summary>
/// The static wrappers do not touch Inst, so Lua can call them without an instance; the component
/// itself exists only to run registration and initialization in Awake.
/// </summary>
[XLua.ReflectionUse]
public class EnvSDKManager : UnityEngine.MonoBehaviour  // for lua
{
    /// <summary>
    /// Null until Awake runs, then holds the most recently awakened component.
    /// </summary>
    public static EnvSDKManager Inst { get; private set; }

    //初始化SDK
    public static void initSDK(string gameId, string secretKey, string host)
    {
        // Arguments are packed into an object array in the order the Java method expects; changing
        // their order or count here breaks the match with its signature.
        PlatformAndroidPlugins.Instance.CallStatic("com.zenvalor.tools.EnvSDKManager", "initSDKInUnity", new object[] {
            gameId,
            secretKey,
            host});
    }

    //对用户输入的昵称进行判断以及昵称替换
    public static string reviewNickname(string nickname)
    {

        // CallStaticResult<string> hands back the Java method's return value typed as a string,
        // which this method returns unchanged.
        return PlatformAndroidPlugins.Instance.CallStaticResult<string>("com.zenvalor.tools.EnvSDKManager", "reviewNicknameInUnity", new object[] {
            nickname});
    }
    //审核用户输入的文字信息
    public static string reviewWords(string level, string channel, string content)
    {

        return PlatformAndroidPlugins.Instance.CallStaticResult<string>("com.zenvalor.tools.EnvSDKManager", "reviewWordsInUnity", new object[] {
                level,
                channel,
                content});
    }

    //绑定OPSDK的Log
    public static void enableLog(bool enable)
    {
        // The bool is boxed into the object array just as the strings are in the other wrappers.
        PlatformAndroidPlugins.Instance.CallStatic("com.zenvalor.tools.EnvSDKManager", "enableLogInUnity", new object[] {
                enable});
    }

    //测试接口
    public static void test()
    {
        PlatformAndroidPlugins.Instance.CallStatic("com.zenvalor.tools.EnvSDKManager", "test", new object[] { });
    }

    void Awake()
    {
        // Runs before the assignment so it receives the instance registered earlier, if any,
        // rather than this one.
        Utilities.CheckMultipleInst(Inst);
        Inst = this;
        // Keeps this GameObject across scene loads so Inst stays valid, and the SDK initialization
        // below runs once for each Awake of this component.
        DontDestroyOnLoad(gameObject);

        //初始化OPSDK
        initSDK("YOUR_GAME_ID", "YOUR_SECRET_KEY", "optsdk.example");
    }
}
