// Stand-in for the Java side of the game's Google Play billing plugin (com.zenvalor.tools.GooglePaymentUtil), answering
// through the Android Java stand-in and UnitySendMessage. No store can be paid here, so every path answers unpaid.
using System.Collections.Generic;
using GooglePlayGames.OurUtils;
using UnityEngine;

namespace GooglePlayBilling
{
    public static class GooglePaymentUtil
    {
        public const string JavaClass = "com.zenvalor.tools.GooglePaymentUtil";

        // Google Play Billing's response code BILLING_UNAVAILABLE.
        private const string BillingUnavailable = "3";

        private static readonly Dictionary<string, string> s_Locks = new Dictionary<string, string>();
        private static string s_Listener;

        // Registers the plugin's methods with the Android Java stand-in. Nothing is ever owned or kept, so consuming,
        // re-sending, removing and clearing purchases (the methods not registered) have nothing to do.
        public static void Install()
        {
            AndroidJavaObject.RegisterAnswer(JavaClass, "initPayment", a => s_Listener = (string)a[0]);
            AndroidJavaObject.RegisterAnswer(JavaClass, "cleanupPayment", a => s_Listener = null);
            AndroidJavaObject.RegisterAnswer(JavaClass, "startPayment", a => Send(s_Listener, "OnPaymentFail", BillingUnavailable));
            AndroidJavaObject.RegisterAnswer(JavaClass, "queryInventoryDetail", a => Send((string)a[0], "OnQueryInventoryDetail", "[]"));
            AndroidJavaObject.RegisterAnswer(JavaClass, "getLocalPurchaseInfo", a => string.Empty);
            AndroidJavaObject.RegisterAnswer(JavaClass, "setPaymentLockStatus", a =>
            {
                lock (s_Locks)
                {
                    return s_Locks[(string)a[0]] = (string)a[1];
                }
            });
            AndroidJavaObject.RegisterAnswer(JavaClass, "getPaymentLockStatus", a =>
            {
                lock (s_Locks)
                {
                    string status;
                    return s_Locks.TryGetValue((string)a[0], out status) ? status : string.Empty;
                }
            });
        }

        // UnitySendMessage: the named object gets the message on the game thread, on a later frame.
        private static object Send(string gameObjectName, string method, string message)
        {
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                GameObject target = GameObject.Find(gameObjectName);
                if (target != null)
                {
                    target.SendMessage(method, message, SendMessageOptions.DontRequireReceiver);
                }
            });
            return null;
        }
    }
}
