/*
 * A singleton application client that starts the engine subsystems, records install, activation
 * and launch timestamps, drives the per-frame tick and estimates server time. Most of its other
 * static methods pass stored values to NativeUtility or PatchMgr. The constructor registers the
 * first instance as Inst and takes the LocalData from PatchMgr, so Init and the static helpers
 * that read Inst need a constructed instance. Init starts the tick, resource, factory and network
 * managers, and Update then drives them each frame.
 */
namespace BRASABEX.Engine
{
    using System;
    using System.Collections;
    using System.Text;
    using UnityEngine;
    using UnityEngine.Networking;
    using UnityEngine.SceneManagement;
    using UnityEngine.UI;
    using BRASABEX.Engine.Network;
    using BRASABEX.Engine.RPC;
    using BRASABEX.UI;
    using XLua;

    [ReflectionUse]
    public class CAppClient
    {
        private LocalData m_LocalData;
        /// <summary>
        /// The install, activation and launch times are second timestamps from ConvertToTimestamp.
        /// Each flag is true only on a run that assigned the first install or activation time.
        /// </summary>
        private static uint m_FirstInstallTime;
        private static bool m_IsSendDrpfInstallLog;
        private static uint m_FirstActiveTime;
        private static bool m_IsSendDrpfActiveLog;
        private static uint m_AppLaunchTime;
        /// <summary>
        /// Holds the last reachability other than NotReachable, recorded by SetLastReachability and
        /// compared in NetworkNotReachable.
        /// </summary>
        public NetworkReachability m_LastAvailableNetworkType;
        /// <summary>
        /// Server-time sync state in milliseconds: the last server value set, the client clock at
        /// that moment, and the highest value ServerTime has returned, which keeps later readings
        /// from going backwards.
        /// </summary>
        private static ulong m_LastSyncServerTime;
        private static ulong m_LastSyncClientTime;
        private static ulong m_LastReturnedServerTime;

        /// <summary>
        /// A second construction only logs a warning and Inst keeps pointing at the first instance,
        /// but the new object still loads its own LocalData.
        /// </summary>
        public CAppClient()
        {
            if (Inst != null)
            {
                Debugger.LogWarningFormat("CAppClient::CAppClient Multiple times ============", new object[0]);
            }
            else
            {
                Inst = this;
            }
            m_LocalData = PatchMgr.Inst.GetLocalData();
        }

        public void Init()
        {
            m_IsSendDrpfActiveLog = false;
            // The flags are reset on every run and set only when LocalData holds no time yet (0);
            // after that the stored time is reused.
            if (this.m_LocalData.m_ActiveTime == 0)
            {
                this.m_LocalData.ActiveTime = ConvertToTimestamp(DateTime.Now);
                m_IsSendDrpfActiveLog = true;
            }
            m_FirstActiveTime = this.m_LocalData.ActiveTime;
            m_AppLaunchTime = ConvertToTimestamp(DateTime.Now);
            Shader.SetGlobalFloat("_OneMinusDarkness", 1f);
            CurrentLevelName = SceneManager.GetActiveScene().name;
            CTickMgr.Init(0x21);
            CResourceMgr.Inst.StartUp();
            CFactoryMgr.Inst.StartUp();
            NetworkMgr_NetworkThread.Inst.Start();
            m_IsSendDrpfInstallLog = false;
            if (this.m_LocalData.InstallTime == 0)
            {
                this.m_LocalData.InstallTime = ConvertToTimestamp(DateTime.Now);
                m_IsSendDrpfInstallLog = true;
            }
            m_FirstInstallTime = this.m_LocalData.InstallTime;
            // -1 is Unity's SleepTimeout.NeverSleep, which keeps the screen from dimming or
            // sleeping while the app runs.
            Screen.sleepTimeout = -1;
            UpdateAppLocalData();
        }

        /// <summary>
        /// Resets the guidance and purchase-tip counters in LocalData according to how much time
        /// has passed since they were last stamped.
        /// </summary>
        private void UpdateAppLocalData()
        {
            DateTime now = DateTime.Now;
            DateTime lastFungameGuidancetime = PatchMgr.Inst.GetLocalData().LastUpdateFunGameGuidanceTime;
            DateTime lastGuidebuytime = PatchMgr.Inst.GetLocalData().LastUpdateGuideBuyTime;
            // A MinValue time means nothing was ever stored, so the time is stamped now and the
            // counters start from their initial values.
            if (lastFungameGuidancetime == DateTime.MinValue)
            {
                PatchMgr.Inst.GetLocalData().LastUpdateFunGameGuidanceTime = now;
                PatchMgr.Inst.GetLocalData().m_FunGameGuidanceNum = 3;
            }
            if (lastGuidebuytime == DateTime.MinValue)
            {
                PatchMgr.Inst.GetLocalData().LastUpdateGuideBuyTime = now;
                UnityEngine.Debug.Log(PatchMgr.Inst.GetLocalData().LastUpdateGuideBuyTime);
                PatchMgr.Inst.GetLocalData().BuyMonthCardTipNum = 0;
                PatchMgr.Inst.GetLocalData().BuyGoldTipNum = 0;
                PatchMgr.Inst.GetLocalData().BuyTicketTipNum = 0;
            }
            // This compares calendar dates, not elapsed hours: 23:59 and 00:01 on the next day
            // differ, so the guidance count is refilled to 3 on the first launch of each new local
            // day.
            if ((((lastFungameGuidancetime.Day != now.Day) || (lastFungameGuidancetime.Month != now.Month)) || (lastFungameGuidancetime.Year != now.Year)))
            {
                PatchMgr.Inst.GetLocalData().LastUpdateFunGameGuidanceTime = now;
                PatchMgr.Inst.GetLocalData().m_FunGameGuidanceNum = 3;
            }
            // The thresholds are seconds: more than 86400 (one day) resets the ticket tips, more
            // than 259200 (three days) clears HasShowMonthlyCardPanel, and more than 432000 (five
            // days) resets the month-card and gold tips. After four days (345600) only the first
            // two apply. If the clock moved back, the unsigned difference wraps to a huge value
            // and every threshold passes.
            uint nowuint = ConvertToTimestamp(now);
            uint lastGuidebuytimeuint = ConvertToTimestamp(lastGuidebuytime);
            if (nowuint - lastGuidebuytimeuint > 86400)
            {
                PatchMgr.Inst.GetLocalData().BuyTicketTipNum = 0;
            }
            if (nowuint - lastGuidebuytimeuint > 259200)
            {
                PatchMgr.Inst.GetLocalData().HasShowMonthlyCardPanel = false;
            }
            if (nowuint - lastGuidebuytimeuint > 432000)
            {
                PatchMgr.Inst.GetLocalData().BuyMonthCardTipNum = 0;
                PatchMgr.Inst.GetLocalData().BuyGoldTipNum = 0;
            }
        }

        public void Update()
        {
            // The frame delta is truncated to whole milliseconds (a 16.7 ms frame gives 16) and
            // fed to the performance and tick managers before the main-thread network loop and the
            // coroutines run.
            uint dt = (uint) (Time.deltaTime * 1000f);
            CPerformanceMgr.Inst.Update(dt);
            CTickMgr.OnTick(dt);
            NetworkMgr_MainThread.Inst.Loop();
            CCoroutineMgr.Inst.Update();
        }

        public static bool IsRunning { get; set; }

        public static RPCConnection GasConn { get; set; }

        public static string CurrentLevelName { get; set; }

        public static CAppClient Inst { get; private set; }

        public static void SetLastReachability()
        {
            // Only reachable states are stored, so the field keeps the last real connection type
            // through an outage.
            NetworkReachability currentReachability = Application.internetReachability;
            if (currentReachability != NetworkReachability.NotReachable)
            {
                Inst.m_LastAvailableNetworkType = currentReachability;
            }
        }

        public static bool NetworkNotReachable()
        {
            NetworkReachability currentReachability = Application.internetReachability;
            // This is true when offline, or when the recorded type differs from the current one,
            // for example recorded LocalAreaNetwork and now CarrierDataNetwork. The first check is
            // skipped while nothing has been recorded, because the field's default is
            // NotReachable.
            if (((Inst.m_LastAvailableNetworkType != NetworkReachability.NotReachable) && (currentReachability != NetworkReachability.NotReachable)) && (currentReachability != Inst.m_LastAvailableNetworkType))
            {
                return true;
            }
            return currentReachability == NetworkReachability.NotReachable;
        }

        /// <summary>
        /// Maps carrier data to 1, local area network to 2 and offline to 0.
        /// </summary>
        public static int GetNetworkState()
        {
            NetworkReachability currentReachability = Application.internetReachability;
            if (currentReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return 1;
            }
            if (currentReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return 2;
            }
            return 0;
        }

        public static ulong ServerTime
        {
            get
            {
                // Until a sync is set, this is the client UTC clock in milliseconds since the Unix
                // epoch. After a sync it is the server value plus the client time elapsed since
                // then, never below the last value returned. For example, server 5000 set at
                // client 1000 reads 5300 at client 1300, and still reads 5300 if the client clock
                // then drops to 1100.
                if (m_LastSyncServerTime == 0L)
                {
                    return (ulong) ((DateTime.UtcNow - new DateTime(0x7b2, 1, 1, 0, 0, 0)).TotalMilliseconds);
                }
                m_LastReturnedServerTime = Math.Max((m_LastSyncServerTime + GetClientUTCTimeMillisecond()) - m_LastSyncClientTime, m_LastReturnedServerTime);
                return m_LastReturnedServerTime;
            }
            set
            {
                // Setting 0 puts the getter back on the plain client clock. A resync to a lower
                // server value cannot pull readings below the highest value already returned,
                // because m_LastReturnedServerTime is kept.
                m_LastSyncServerTime = value;
                m_LastSyncClientTime = GetClientUTCTimeMillisecond();
            }
        }
        
        public static ulong GetLastSyncServerTime()
        {
            return m_LastSyncServerTime;
        }

        public static ulong GetClientUTCTimeMillisecond()
        {
            // Wall-clock UTC milliseconds since the Unix epoch, truncated; the value shifts if the
            // device clock is changed.
            return (ulong) ((DateTime.UtcNow - new DateTime(0x7b2, 1, 1, 0, 0, 0)).TotalMilliseconds);
        }

        public static string LoadUUIDFromLocal()
        {
            // Generating first means this returns either the stored UUID or the one just created.
            GenerateUUIDIfNotExist();
            return NativeUtility.LoadUUIDFromLocal();
        }

        public static void ClearLocalUUID()
        {
            // An empty string counts as missing, so the next LoadUUIDFromLocal generates and
            // stores a new UUID.
            NativeUtility.SaveUUIDToLocal(string.Empty);
        }

        public static void LoadUUIDFromExternal(Action<string> action)
        {
            NativeUtility.LoadUUIDFromExternal(action);
        }

        public static void SaveUUIDToExternal(string uuid, Action<bool> action)
        {
            NativeUtility.SaveUUIDToExternal(uuid, action);
        }

        public static void GenerateUUIDIfNotExist()
        {
            string uuid = NativeUtility.LoadUUIDFromLocal();
            if (string.IsNullOrEmpty(uuid))
            {
                uuid = Utilities.GetAppTimeUUID();
                NativeUtility.SaveUUIDToLocal(uuid);
            }
        }

        public static void SaveAppOpenRecord(string state)
        {
            NativeUtility.SaveAppOpenRecord(state);
        }

        public static string LoadAppOpenRecord()
        {
            return NativeUtility.LoadAppOpenRecord();
        }

        public static void SaveJVTokenToLocal(string JVTokenStr)
        {
            NativeUtility.SaveJVTokenToLocal(JVTokenStr);
        }

        public static string LoadJVTokenFromLocal()
        {
            return NativeUtility.LoadJVTokenFromLocal();
        }

        public static void SaveFBTokenToLocal(string FBTokenStr)
        {
            NativeUtility.SaveFBTokenToLocal(FBTokenStr);
        }

        public static string LoadFBTokenFromLocal()
        {
            return NativeUtility.LoadFBTokenFromLocal();
        }

        public static string GetAbosolutePath()
        {
            return NativeUtility.GetAbosolutePath();
        }

        public static void CopyTextToClipboard(string str)
        {
            NativeUtility.CopyTextToClipboard(str);
        }

        public static void RefreshPicture(string filePath)
        {
            NativeUtility.RefreshPicture(filePath);
        }

        public static void SaveLastLoginChannelToLocal(string lastLoginChannelStr)
        {
            NativeUtility.SaveLastLoginChannelToLocal(lastLoginChannelStr);
        }

        public static string LoadLastLoginChannelFromLocal()
        {
            return NativeUtility.LoadLastLoginChannelFromLocal();
        }

        private static uint ConvertToTimestamp(DateTime value)
        {
            // The epoch is treated as UTC and converted to local time before subtracting, so a
            // local value such as DateTime.Now gives ordinary Unix seconds; in UTC+8 the epoch
            // becomes 08:00 local and the offset cancels. The cast drops fractional seconds.
            TimeSpan span = (TimeSpan) (value - new DateTime(0x7b2, 1, 1, 0, 0, 0, 0).ToLocalTime());
            return (uint) span.TotalSeconds;
        }

        public static uint LoadStartActivateTime()
        {
            return m_FirstActiveTime;
        }

        public static uint LoadLaunchTime()
        {
            return m_AppLaunchTime;
        }

        public static uint LoadFirstInstallTime()
        {
            return m_FirstInstallTime;
        }

        public static bool LoadIsSendDrpfInstallLog()
        {
            return m_IsSendDrpfInstallLog;
        }

        public static bool LoadIsSendDrpfActiveLog()
        {
            return m_IsSendDrpfActiveLog;
        }

        public static uint LoadStartUpdateTime()
        {
            return PatchMgr.Inst.GetStartUpdateTime();
        }

        public static int LoadUpdateState()
        {
            return (int) PatchMgr.Inst.GetUpdateState();
        }

        public static uint LoadEndUpdateTime()
        {
            return PatchMgr.Inst.GetEndUpdateTime();
        }

        public static uint LoadUpdateUseTime()
        {
            return PatchMgr.Inst.GetUpdateUseTime();
        }

        public static uint LoadUTCToLocalTimeStamp(int year, int month, int day, int hour, int min, int sec = 0, int millisec = 0)
        {
            // The fields are taken as a UTC time and converted to local time like the epoch, so
            // the offset cancels and the result is that instant's Unix seconds; inputs one hour
            // apart give results 3600 apart. Invalid fields make the DateTime constructor throw
            // ArgumentOutOfRangeException.
            DateTime from = new DateTime(year, month, day, hour, min, sec, millisec);
            TimeSpan span = (TimeSpan) (from.ToLocalTime() - new DateTime(0x7b2, 1, 1, 0, 0, 0, 0).ToLocalTime());
            return (uint) span.TotalSeconds;
        }

        public static void SaveLastJVAccountNameToLocal(string lastJVAccountName)
        {
            NativeUtility.SaveLastJVAccountNameToLocal(lastJVAccountName);
        }

        public static string LoadLastJVAccountNameFromLocal()
        {
            return NativeUtility.LoadLastJVAccountNameFromLocal();
        }

        public static void SaveLastJVAccountPwdToLocal(string lastJVAccountPwd)
        {
            NativeUtility.SaveLastJVAccountPwdToLocal(lastJVAccountPwd);
        }

        public static string LoadLastJVAccountPwdFromLocal()
        {
            return NativeUtility.LoadLastJVAccountPwdFromLocal();
        }

        public static void SaveBirthdayToLocal(string birthday)
        {
            NativeUtility.SaveBirthdayToLocal(birthday);
        }

        public static string LoadBirthdayFromLocal()
        {
            return NativeUtility.LoadBirthdayFromLocal();
        }

        public static void SentDRPFLogInfo(string type, string strJson)
        {
            // Runs PostDRPF as a coroutine on UIManager.instance, so the post depends on that
            // MonoBehaviour staying active; this call returns at once.
            UIManager.instance.StartCoroutine(PostDRPF(type, strJson));
        }

        public LocalData GetLocalData()
        {
            return m_LocalData;
        }

        public static IEnumerator PostDRPF(string type, string json)
        {
            string https;
            // The JSON is posted to the analytics_url build setting, or to a built-in default when
            // it is unset, and the event kind goes in the type header. The response text is read
            // only on HTTP 200 and is not passed on. The request is disposed once it completes,
            // whatever the status.
            https = PatchMgr.Inst.GetBuildConfigWithDefaultValue("analytics_url", "https://analytics.example");
            UnityWebRequest request = new UnityWebRequest(https, "POST");
            byte[] postBytes = Encoding.Default.GetBytes(json);
            request.uploadHandler = new UploadHandlerRaw(postBytes);
            request.downloadHandler = new DownloadHandlerBuffer();
            request.SetRequestHeader("source", "zenvalor_p1");
            request.SetRequestHeader("project", "mn01");
            request.SetRequestHeader("method", "POST");
            request.SetRequestHeader("Content-Type", "application/json");
            request.SetRequestHeader("type", type);
            yield return request.Send();
            if (request.responseCode == 200L)
            {
		//接收到服务器返回结果
                string text2 = request.downloadHandler.text;
            }
            request.Dispose();
            request = null;
        }
    }
}
