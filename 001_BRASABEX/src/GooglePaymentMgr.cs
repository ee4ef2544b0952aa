/*
 * Google Play billing for the shop. No billing service is reachable from this build, so it
 * answers unpaid: a purchase ends, on a later frame, in PaymentManager's failure path with the
 * billing-unavailable code, the store's inventory is an empty list, nothing is owned or waiting
 * to be consumed, and no local purchase is kept. Lock statuses are kept per product.
 */
using System.Collections.Generic;
using GooglePlayGames.OurUtils;
using XLua;

public static class GooglePaymentMgr
{
    private const string BillingUnavailable = "3";

    private static readonly Dictionary<string, string> s_LockStatus = new Dictionary<string, string>();

    public static void initPayment()
    {
        Debugger.LogOutput("GooglePaymentMgr.initPayment: billing is not available");
    }

    public static void cleanupPayment()
    {
    }

    public static void startPayment(string productId, string playerId)
    {
        Debugger.LogOutput("GooglePaymentMgr.startPayment " + productId + ": billing is not available");
        PlayGamesHelperObject.RunOnGameThread(() =>
        {
            if (PaymentManager.Inst != null)
                PaymentManager.Inst.SendMessage("OnPaymentFail", BillingUnavailable);
        });
    }

    public static void QueryInventoryDetail(LuaTable chargeItemList)
    {
        PlayGamesHelperObject.RunOnGameThread(() =>
        {
            if (PaymentHelperManager.Inst != null)
                PaymentHelperManager.Inst.SendMessage("OnQueryInventoryDetail", "[]");
        });
    }

    public static void queryAndConsumeInventory(LuaTable chargeItemList)
    {
    }

    public static void LoadLocalPurchaseInfo()
    {
    }

    public static void RemoveLocalPurchaseInfo(string receipt)
    {
    }

    public static void ClearAllLocalPurchaseInfo()
    {
    }

    public static string GetLocalPurchaseInfo(string productId)
    {
        return string.Empty;
    }

    public static void SetPaymentLockStatus(string productId, string status)
    {
        if (productId != null)
            s_LockStatus[productId] = status;
    }

    public static string GetPaymentLockStatus(string productId)
    {
        string status;
        return productId != null && s_LockStatus.TryGetValue(productId, out status) && status != null ? status : string.Empty;
    }
}
