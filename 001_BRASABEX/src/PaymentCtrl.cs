/*
 * Connects in-app purchases between the Lua game code and the app stores. Lua calls the static
 * methods on PaymentManager and PaymentHelperManager, which pass the work to GooglePaymentMgr and
 * log analytics events through PlayFabManager. Results come back as single strings to the private
 * handler methods. The handlers parse these strings and pass the values to the matching delegate
 * on XLuaManager.notifyCallback, but only if that delegate is set. IOSPaymentMgr wraps native iOS
 * functions. PaymentHelperManager and PaymentManager each keep their live instance in a static
 * Inst that survives scene loads.
 */
using System;
using UnityEngine;
using XLua;
using System.Collections.Generic;
using BRASABEX.Engine.Common;
using BRASABEX.Engine;

#region ios
/// <summary>
/// Static wrappers over native iOS payment functions. Every wrapper skips the native call when
/// running in the macOS editor. The methods that return a string give string.Empty there, so
/// callers can run in the editor without the native library.
/// </summary>
public class IOSPaymentMgr
{
    /// <summary>
    /// "__Internal" binds these externs to native code linked statically into the iOS player, so
    /// every one of them must exist in that native build.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern void InitPayment_IOS();
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern void CleanupPayment_IOS();
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern void StartPayment_IOS(string productIdent, string playerId);
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern void HandleMissingReceipt_IOS();
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern void CheckIAPUnfinishedTransaction_IOS(string playerId);
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern void NotifyCleanLocalReceipt_IOS(string playerId, string transactionId, string productId);
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern string LoadMissingReceiptFromLocal_IOS();
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern void ClearAllLocalReceiptRecord_IOS();
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern void SaveReceiptToLocal_IOS(string receipts);
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern string GetLocalReceipt_IOS(string productId);
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern string GetLocalReceiptTransactionId_IOS(string productId);
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern void HandleMissingReceiptByTransactionId_IOS(string transactionId);
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern void SetPaymentLockStatus_IOS(string productId, string status);
    [System.Runtime.InteropServices.DllImport("__Internal")]
    private static extern string GetPaymentLockStatus_IOS(string productId);
    
    public static void initPayment()
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            InitPayment_IOS();
        }
    }
    
    public static void cleanupPayment()
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            CleanupPayment_IOS();
        }
    }
    
    public static void startPayment(string productIdent, string playerId)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            StartPayment_IOS (productIdent, playerId);
        }
    }

    public static void handleMissingReceipt()
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            HandleMissingReceipt_IOS();
        }
    }

    public static void checkIAPUnfinishedTransaction(string playerId)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            CheckIAPUnfinishedTransaction_IOS(playerId);
        }
    }

    public static void notifyCleanLocalReceipt(string playerId, string transactionId, string productId)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            NotifyCleanLocalReceipt_IOS(playerId, transactionId, productId);
        }
    }

    /// <summary>
    /// Returns whatever string the native side returns. In the macOS editor it returns
    /// string.Empty, so callers should treat empty as "nothing stored".
    /// </summary>
    public static string loadMissingReceiptFromLocal()
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            return LoadMissingReceiptFromLocal_IOS();
        }
        return string.Empty;
    }

    public static void clearAllLocalReceiptRecord()
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            ClearAllLocalReceiptRecord_IOS();
        }
    }

    public static void saveReceiptToLocal(string receipts)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            SaveReceiptToLocal_IOS(receipts);
        }
    }
    
    // 获取本地收据
    public static string GetLocalReceipt(string productId)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            return GetLocalReceipt_IOS(productId);
        }
        return string.Empty;
    }
    
    // 获取本地收据的transactionId
    public static string GetLocalReceiptTransactionId(string productId)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            return GetLocalReceiptTransactionId_IOS(productId);
        }
        return string.Empty;
    }
    
    // 根据transactionId处理missing receipt
    public static void HandleMissingReceiptByTransactionId(string transactionId)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            HandleMissingReceiptByTransactionId_IOS(transactionId);
        }
    }
    
    // 设置支付锁定状态
    public static void SetPaymentLockStatus(string productId, string status)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            SetPaymentLockStatus_IOS(productId, status);
        }
    }
    
    // 获取支付锁定状态
    public static string GetPaymentLockStatus(string productId)
    {
        if (Application.platform != RuntimePlatform.OSXEditor)
        {
            return GetPaymentLockStatus_IOS(productId);
        }
        return string.Empty;
    }
}
#endregion

#region payment helper
/// <summary>
/// Receives product-information results for both stores and forwards them to Lua. The static entry
/// point asks Google Play for details, and the replies arrive on the instance handlers below.
/// </summary>
[ReflectionUse]
public class PaymentHelperManager : MonoBehaviour {
    //////////////////////////////////////////////////////////////////////////
    //单例
    public static PaymentHelperManager Inst { get; private set; }
    /// <summary>
    /// The Lua table is passed through unchanged to GooglePaymentMgr. The reply is expected later
    /// through OnQueryInventoryDetail, not as a return value.
    /// </summary>
    public static void startGetProductInfoForGooglePlay(LuaTable chargeItemList)
    {
        GooglePaymentMgr.QueryInventoryDetail(chargeItemList);
    }
    //////////////////////////////////////////////////////////////////////////
    //APPSTORE
    public static void startGetProductInfoForAppStore (string productIdentifier)
    { 

    }

    // Use this for initialization
    void Awake () {
        //单例处理
        Utilities.CheckMultipleInst(Inst);
        // Inst is set after CheckMultipleInst, so any existing instance is still visible to that
        // check. The static handlers then reach whichever component woke last.
        Inst = this;
        //过场不消除
        DontDestroyOnLoad (this.gameObject);
    }

    /// <summary>
    /// Null or empty input produces no callback at all. Otherwise Lua is always called, with empty
    /// strings for any field that could not be parsed.
    /// </summary>
    private void OnNotifyQueryAppStoreProductInfoResult(string result)
    {
        if (!string.IsNullOrEmpty(result))
        {
            string tempIdent = string.Empty;
            string tempPrice = string.Empty;
            // Expects exactly two comma-separated fields. For example, "gem01,0.99" gives
            // ("gem01", "0.99"). A price written with a comma, as in "gem01,0,99", splits into
            // three parts, so both values stay empty.
            string[] resultArray = result.Split(new char[] { ',' });
            if (resultArray.Length == 2)
            {
                if (!string.IsNullOrEmpty(resultArray[0]))
                {
                    tempIdent = resultArray [0];
                }
                if (!string.IsNullOrEmpty(resultArray[1]))
                {
                    tempPrice =  resultArray[1];
                }
            } 
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.PaymentHelperManager_OnNotifyQueryAppStoreProductInfoResult != null)
            {
                XLuaManager.notifyCallback.PaymentHelperManager_OnNotifyQueryAppStoreProductInfoResult(tempIdent, tempPrice);
            } 
        }
    }

    /// <summary>
    /// Unlike the product-info handler, this one calls Lua even on failure, sending four empty
    /// strings. Lua therefore gets a reply for every result string.
    /// </summary>
    private void OnNotifyQueryAppStoreCurrencyResult(string result)
    {
        string tempIdentifier = string.Empty;
        string tempPrice = string.Empty;
        string tempCurrency = string.Empty;
        string tempLang = string.Empty;
        // The match is case-insensitive, so "FAIL" or "Fail" also skip parsing and leave all four
        // values empty.
        if (!result.Equals("fail", StringComparison.OrdinalIgnoreCase))
        {
            string[] resultArray = result.Split(new char[] { ',' });
            // Expects four comma-separated fields, read in order as identifier, price, currency
            // and language. For example, "gem01,0.99,USD,en" fills all four. With three or five
            // fields, all four values stay empty. An empty field leaves only its own value empty.
            if (resultArray.Length == 4)
            {
                if (!string.IsNullOrEmpty(resultArray[0]))
                {
                    tempIdentifier = resultArray [0];
                }
                if (!string.IsNullOrEmpty(resultArray[1]))
                {
                    tempPrice =  resultArray[1];
                }
                if (!string.IsNullOrEmpty(resultArray[2]))
                {
                    tempCurrency =  resultArray[2];
                }
                if (!string.IsNullOrEmpty(resultArray[3]))
                {
                    tempLang =  resultArray[3];
                }
            } 
        }
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.PaymentHelperManager_OnNotifyGetProductInfoResult != null)
        {
            XLuaManager.notifyCallback.PaymentHelperManager_OnNotifyGetProductInfoResult(tempIdentifier, tempPrice, tempCurrency, tempLang);
        } 

    }

    /// <summary>
    /// The JSON string is not parsed here. Lua receives it exactly as it arrived.
    /// </summary>
    private void OnQueryInventoryDetail(string detailListJsonStr)
    {
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.PaymentHelperManager_OnQueryInventoryDetail != null)
        {
            XLuaManager.notifyCallback.PaymentHelperManager_OnQueryInventoryDetail(detailListJsonStr);
        }
    }
}

#endregion

#region payment manager
/// <summary>
/// The payment entry points Lua calls. Each method is routed to GooglePaymentMgr, and most also
/// record a PlayFab analytics event. The private handlers below pass purchase results and failures
/// back to the shop window callbacks in Lua.
/// </summary>
[ReflectionUse]
public class PaymentManager : MonoBehaviour {

    //////////////////////////////////////////////////////////////////////////
    //单例
    public static PaymentManager Inst { get; private set; }
    //////////////////////////////////////////////////////////////////////////
    //GOOGLE PLAY
    //初始化Google Play
    public static void initPayment()
    {
        GooglePaymentMgr.initPayment();
    }

    //清掉Google Play
    public static void cleanupPayment()
    {
        GooglePaymentMgr.cleanupPayment();
    }

    //启动Payment，支付
    public static void startPayment(string productIdent, string playerId, string wndId)
    {
        // The channel is fixed to "gp" after the purchase starts, so the analytics event records
        // Google Play regardless of platform. Lua passes wndId only so it can be included in this
        // event.
        string channelStr = string.Empty;
        GooglePaymentMgr.startPayment(productIdent, playerId);
        channelStr = "gp";

        //playfab上报
        PlayFabManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_startpayment", new Dictionary<string, System.Object> {
                        {"channel", channelStr},
                        {"productionId", productIdent},
                        {"roleId", playerId},
                        {"wndId", wndId}});
    }

    //查询消费Google Play的购买信息
    public static void  queryAndConsumeInventory(LuaTable chargeItemList)
    {
        // The analytics event carries an empty body. It only records that a query and consume was
        // requested, not the result.
        GooglePaymentMgr.queryAndConsumeInventory(chargeItemList);
        PlayFabManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_google_queryAndConsumeInventory", new Dictionary<string, System.Object>
                { });
    }

    //检查是否有未完成的IAP订单
    public static void checkIAPUnfinishedTransaction(string playerId)
    {

    }

    //处理本地丢单
    public static void handleMissingReceipt() {
        string channel = string.Empty;
        // Reloads the purchases stored locally by GooglePaymentMgr so they can be processed again.
        // The event records the "gp" channel.
        GooglePaymentMgr.LoadLocalPurchaseInfo ();
        channel = "gp";

        //playfab上报
        PlayFabManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_handleMissingReceipt", new Dictionary<string, System.Object> {
                        {"channel", channel}});
    }

    //通知服务器验证成功了，移除本地收据
    public static void notifyCleanLocalReceipt(string playerId, string transactionId, string productId, string receiptStr) {
        string channel = string.Empty;
        // The local record is removed using the full receipt string. The transaction and product
        // IDs are only used in the analytics event below. Call this only after the server has
        // confirmed the purchase, otherwise the local copy needed for recovery is lost.
        GooglePaymentMgr.RemoveLocalPurchaseInfo(receiptStr);
        channel = "gp";

        //playfab上报
        PlayFabManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_cleanLocalReceipt", new Dictionary<string, System.Object> {
                        {"channel", channel},
                        {"roleId", playerId},
                        {"transactionId", transactionId},
                        {"productId", productId}});
    }
    
    //获取本地missing落单
    public static string loadMissingReceiptFromLocal()
    {
        return string.Empty;
    }
    
    //清空本地所有支付信息
    public static void clearAllLocalReceiptRecord() 
    {
        // Deletes every locally stored Google purchase record, not only the ones for one product
        // or player.
        GooglePaymentMgr.ClearAllLocalPurchaseInfo();
    }
    
    //保存本地收据
    public static void saveReceiptToLocal(string receipts) 
    {
    }
    //////////////////////////////////////////////////////////////////////////
    //Unity Messages
    // Use this for initialization
    void Awake () {
        //单例处理
        Utilities.CheckMultipleInst(Inst);
        // Inst is set before initPayment runs, so anything GooglePaymentMgr does during setup can
        // already reach PaymentManager.Inst.
        Inst = this;
        //过场不消除
        DontDestroyOnLoad (this.gameObject);

        // Google Play payment starts as soon as this component wakes. Nothing else in this class
        // calls initPayment.
        initPayment ();
    }
    //////////////////////////////////////////////////////////////////////////

    private void OnReceiveReceipt(string arg)
    {
        // The analytics event is written before Lua is notified. The event is recorded even when
        // no Lua callback is registered.
        PlayFabManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_iospayment_receivereceipt_1", new Dictionary<string, System.Object>
                { });
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.GameShopWnd_OnSendReceipt != null) {
            XLuaManager.notifyCallback.GameShopWnd_OnSendReceipt(arg);
        }
    }

    /// <summary>
    /// Turns a string flag into a bool for the shop mask. Only "true" in any letter case gives
    /// true; "1", "yes" or any other text gives false.
    /// </summary>
    private void OnNotifyChangeMaskState(string arg)
    {
        bool isActive = false;
        if (arg.Equals("true", StringComparison.OrdinalIgnoreCase)) {
            isActive = true;
        } else {
            isActive = false;
        }
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.GameShopWnd_OnChangeMaskState != null)
        {
            XLuaManager.notifyCallback.GameShopWnd_OnChangeMaskState(isActive);
        }
    }

    /// <summary>
    /// The receipt argument is passed to Lua unchanged. It is not parsed or validated here.
    /// </summary>
    private void OnGoolePaySucc(string arg)
    {
        PlayFabManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_googlepayment_receivereceipt_1", new Dictionary<string, System.Object>
        { });
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.GameShopWnd_OnSendGoolePaySucc != null) {
            XLuaManager.notifyCallback.GameShopWnd_OnSendGoolePaySucc (arg);
        }
    }

    /// <summary>
    /// The same error code string goes into the analytics event and the Lua callback.
    /// </summary>
    private void OnPaymentFail(string errorCode)
    {
        PlayFabManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_googlepaymentfail", new Dictionary<string, System.Object>
                {
                    {"errorcode",errorCode}
                });
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.GameShopWnd_OnSendPaymentFail != null) {
            XLuaManager.notifyCallback.GameShopWnd_OnSendPaymentFail (errorCode);
        }
    }

    /// <summary>
    /// The JSON must be an object with both "errorCode" and "productId" keys. If the JSON is not an
    /// object or a key is missing, the exception is logged and neither the analytics event nor the
    /// Lua callback happens.
    /// </summary>
    private void OnApplePaymentFail(string jsonStr)
    {
        try
        {
            Dictionary<string, object> info = BRASABEX.Engine.Json.Deserialize(jsonStr) as Dictionary<string, object>;
            string errorCode = (string)info["errorCode"];
            // A key that is present but holds JSON null becomes an empty string, so Lua never
            // receives null for either value.
            if (errorCode == null) errorCode = string.Empty;
            string productId = (string)info["productId"];
            if (productId == null) productId = string.Empty;
            
            PlayFabManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_iospaymentfail", new Dictionary<string, System.Object>
                    {
                        {"errorcode",errorCode}
                    });
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.GameShopWnd_OnSendApplePaymentFail != null) {
                XLuaManager.notifyCallback.GameShopWnd_OnSendApplePaymentFail(errorCode, productId);
            }
        }
        catch(Exception e)
        {
            Debug.LogException(e);
        }
    }
    
    /// <summary>
    /// A null code is turned into an empty string before it goes into the event body. The event
    /// name is always "client_app_payment_event", with the code as its only field.
    /// </summary>
    private void OnWritePlayFabEvent(string code)
    {
        if (code == null) code = string.Empty;
        PlayFabManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_payment_event", new Dictionary<string, System.Object> {
            {"code", code}});
    }

    /// <summary>
    /// Thin pass-through to GooglePaymentMgr, which sits beside the Google lock-status getter and
    /// setter below. The stored purchase for one product can be read here without going through the
    /// Lua callbacks.
    /// </summary>
    public static string GetLocalPurchaseInfo(string productId)
    {
        return GooglePaymentMgr.GetLocalPurchaseInfo(productId);
    }

    /// <summary>
    /// The lock status is stored per product ID and passed as a string. GetPaymentLockStatus reads
    /// back what was stored here.
    /// </summary>
    public static void SetPaymentLockStatus(string productId, string status)
    {
        GooglePaymentMgr.SetPaymentLockStatus(productId, status);
    }

    public static string GetPaymentLockStatus(string productId)
    {
        return GooglePaymentMgr.GetPaymentLockStatus(productId);
   }

}

#endregion
