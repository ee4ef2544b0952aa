// Stand-in for the AppsFlyer SDK (old static method names, in the newer SDK's namespace): AppsFlyer.
using System;
using System.Collections.Generic;
using GooglePlayGames.OurUtils;
using UnityEngine;

namespace AppsFlyerSDK
{
    /// <summary>
    /// Stores keys, ids and tracked events in memory and sends nothing; init marks the SDK started
    /// and, on the game thread, gives the named object one fixed organic conversion result.
    /// </summary>
    public static class AppsFlyer
    {
        private static readonly List<KeyValuePair<string, Dictionary<string, string>>> s_events = new List<KeyValuePair<string, Dictionary<string, string>>>();
        private static string s_appsFlyerId;

        public static string DevKey { get; private set; }
        public static string AppId { get; private set; }
        public static string CustomerUserId { get; private set; }
        public static bool Started { get; private set; }
        public static IList<KeyValuePair<string, Dictionary<string, string>>> Events { get { return s_events; } }

        public static void setAppsFlyerKey(string key)
        {
            DevKey = key;
        }

        public static void setAppID(string appId)
        {
            AppId = appId;
        }

        public static void setCustomerUserID(string id)
        {
            CustomerUserId = id;
        }

        public static void init(string devKey, string callbackObjectName)
        {
            DevKey = devKey;
            Started = true;
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                GameObject target = string.IsNullOrEmpty(callbackObjectName) ? null : GameObject.Find(callbackObjectName);
                if (target != null)
                {
                    target.SendMessage("didReceiveConversionData", "{\"af_status\":\"Organic\"}", SendMessageOptions.DontRequireReceiver);
                }
            });
        }

        public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
        {
            s_events.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, eventValues));
        }

        public static string getAppsFlyerId()
        {
            if (s_appsFlyerId == null)
            {
                s_appsFlyerId = DateTime.UtcNow.Ticks + "-" + Guid.NewGuid().ToString("N").Substring(0, 16);
            }
            return s_appsFlyerId;
        }
    }
}
