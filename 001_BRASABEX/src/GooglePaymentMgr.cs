/*
 * Google Play billing for the shop, the Android counterpart of IOSPaymentMgr: each call goes to the
 * game's Java billing plugin. The plugin answers by message, purchases to PaymentManager's object
 * (named when payment starts up) and product details to PaymentHelperManager's.
 */
using UnityEngine;
using XLua;

public static class GooglePaymentMgr
{
    static AndroidJavaClass jc = new AndroidJavaClass("com.zenvalor.tools.GooglePaymentUtil");

    public static void initPayment()
    {
        jc.CallStatic("initPayment", PaymentManager.Inst.gameObject.name);
    }

    public static void cleanupPayment()
    {
        jc.CallStatic("cleanupPayment");
    }

    public static void startPayment(string productId, string playerId)
    {
        jc.CallStatic("startPayment", productId, playerId);
    }

    public static void QueryInventoryDetail(LuaTable chargeItemList)
    {
        jc.CallStatic("queryInventoryDetail", PaymentHelperManager.Inst.gameObject.name, chargeItemList.Cast<string[]>());
    }

    public static void queryAndConsumeInventory(LuaTable chargeItemList)
    {
        jc.CallStatic("queryAndConsumeInventory", (object)chargeItemList.Cast<string[]>());
    }

    public static void LoadLocalPurchaseInfo()
    {
        jc.CallStatic("loadLocalPurchaseInfo");
    }

    public static void RemoveLocalPurchaseInfo(string receipt)
    {
        jc.CallStatic("removeLocalPurchaseInfo", receipt);
    }

    public static void ClearAllLocalPurchaseInfo()
    {
        jc.CallStatic("clearAllLocalPurchaseInfo");
    }

    public static string GetLocalPurchaseInfo(string productId)
    {
        return jc.CallStatic<string>("getLocalPurchaseInfo", productId);
    }

    public static void SetPaymentLockStatus(string productId, string status)
    {
        jc.CallStatic("setPaymentLockStatus", productId, status);
    }

    public static string GetPaymentLockStatus(string productId)
    {
        return jc.CallStatic<string>("getPaymentLockStatus", productId);
    }
}
