/*
 * Wraps a static Java tracker class so the game can report setup, consent, age, account, purchase
 * and character events and drive full-screen video ads on Android. Each method forwards its
 * arguments to the static Java method of the same name. init, showFullAdView and preload also pass
 * the current Unity activity. Results come back through the InitializeListener, PreloadCallback
 * and TrackerCallback proxies, which the Java side calls by method name. Enums are sent as plain
 * ints, the same int codes the iOS wrapper takes.
 */
using System;
using UnityEngine;
public class AdEngine
{
    //包名.类名
    AndroidJavaObject _ajc = new AndroidJavaObject("com.zenvalor.dravoro.tracker.AdTracker");
    /// <summary>
    /// The current Unity activity, read when the engine is constructed and handed to the calls that
    /// need an Android context.
    /// </summary>
    AndroidJavaObject _context = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");

    public AdEngine()
    {

    }

    public void init(string appId,string channelId, InitializeListener callback)
    {
        _ajc.CallStatic("init", _context, appId, channelId, callback);
    }
    public void setGDPR(bool flag)
    {
        _ajc.CallStatic("setGDPR", flag);
    }

    public void setAdult(bool adult)
    {
        _ajc.CallStatic("setAdult", adult);
    }

    public void register(string server, string account, string userId)
    {
        _ajc.CallStatic("register", server, account, userId);
    }

    public void login(string server, string account, string userId)
    {
        _ajc.CallStatic("login", server, account, userId);
    }

    public void pay(string server, string account, string userId, string orderId, int amount, CurrencyUnit unit, PayType paytype)
    {
        // Enums travel as ints, so USD with WeChatPay is sent as 3 and 2.
        _ajc.CallStatic("pay", server, account, userId, orderId, amount, (int)unit, (int)paytype);
    }

    public void createRole(string server, string account, string userId, string roleName)
    {
        _ajc.CallStatic("createRole", server, account, userId, roleName);
    }

    public void update()
    {
        _ajc.CallStatic("update");
    }

    public void logout(string server, string account, string userId, int lv)
    {
        _ajc.CallStatic("logout", server, account, userId, lv);
    }
    public void showFullAdView(string placementId, TrackerCallback callback)
    {
        _ajc.CallStatic("showFullAdView", _context, placementId, callback);
    }

    public void preload(string placementId, PreloadCallback callback)
    {
        _ajc.CallStatic("preload", _context, placementId, true, callback);
    }

    public bool isLoaded(string placementId)
    {
        return _ajc.CallStatic<bool>("isLoaded", placementId);
    }

    public void deleteCache(string placementId)
    {
        _ajc.CallStatic("deleteCache", placementId);
    }

    public void destroy()
    {
        _ajc.CallStatic("destroy");
    }

    // Enum declarations
    public enum CurrencyUnit
    {
        /// <summary>
        /// Sent by position, CNY as 0 through EUR as 4, so reordering members changes the code the
        /// native side gets.
        /// </summary>
        CNY,//人民币
        HKD,//港币
        TWD,//台币
        USD,//美元
        EUR,//欧元
    }
    /// <summary>
    /// Numbering starts at 1, so these send 1, 2 and 3, and a member inserted in the middle shifts
    /// every later value.
    /// </summary>
    public enum PayType
    {
        //充值类型
        AliPay = 1, // 支付宝
        WeChatPay, // 微信
        OtherPay, // 其他
    }
}
