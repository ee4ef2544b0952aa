/*
 * Runs the game's startup content pipeline as one shared instance. It reads build_config.txt and
 * compares the installed, locally patched and remote version strings. When the remote side is
 * newer, it merges checksum tables, groups files into numbered package archives, downloads and
 * MD5-checks those archives, and slices each needed file into the persistent patch folder. StartUp
 * chains the stages as Unity coroutines that pass results through fields (version numbers,
 * checksum dictionaries, m_WWW, m_Error), so each stage must finish before the next reads them.
 * Other coroutines copy bundled sync-load and media files, unpack an OBB archive on a worker
 * thread, and load local data, game constants and IP settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Newtonsoft.Json;
using UnityEngine;
using System.Runtime.InteropServices;
using UnityEngine.Networking;
using BRASABEX.Engine;

namespace BRASABEX.Engine
{
    public class PatchMgr
    {
        /// <summary>
        /// Outer key is a language code and inner key a text id. The whole table is replaced by
        /// SetLanguageDictionary and stays null until that is called.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> m_LanguageDictionary;
        /// <summary>
        /// Only stored and returned by Language; GetLanguage_String does not read it, because
        /// callers pass the language explicitly.
        /// </summary>
        private string m_Language = "EN";

        public void SetLanguageDictionary(Dictionary<string, Dictionary<string, string>> dict)
        {
            m_LanguageDictionary = dict;
        }

        /// <summary>
        /// Returns string.Empty when the table is unset, the language is missing or the key is
        /// missing. A caller therefore cannot tell an absent entry from an entry whose text is
        /// empty. Example: ("EN", "title") with no "EN" table gives "".
        /// </summary>
        public string GetLanguage_String(string language, string key)
        {
            if (m_LanguageDictionary != null)
            {
                if (m_LanguageDictionary.ContainsKey(language) && m_LanguageDictionary[language].ContainsKey(key))
                {
                    return Convert.ToString(m_LanguageDictionary[language][key]);
                }
            }
            return string.Empty;
        }

        public string Language
        {
            get { return m_Language; }
            set { m_Language = value; }
        }

        /// <summary>
        /// The private constructor plus the static field below make one instance for the whole
        /// process. Every coroutine here shares m_WWW, m_Error and the version fields, so only one
        /// patch coroutine should run at a time.
        /// </summary>
        private PatchMgr() { }

        private static PatchMgr s_Inst = new PatchMgr();
        public static PatchMgr Inst { get { return s_Inst; } }

        /// <summary>
        /// Status and Result are always written together at the end of a run. Result only has
        /// meaning once Status reads Done, so callers poll Status first.
        /// </summary>
        public EnumPatchStatus Status { get; private set; }
        public EnumPatchResult Result { get; private set; }
        /// <summary>
        /// Flipped by the StartUpdateTime and EndUpdateTime setters rather than set directly: false
        /// once a download starts, true once it completes.
        /// </summary>
        public bool IsUpdateSucceeded = false;

        public bool m_IsHighVersion = false;

        public bool m_IsPatched = false;

        /// <summary>
        /// Filled by GenPatchList: the size of each needed package counted once, plus the code
        /// bundle size when that bundle is needed.
        /// </summary>
        public int NeedDownloadSize
        {
            get { return m_NeedDownloadTotalSize; }
        }

        public int DownloadedSize
        {
            // Adds finished packages to the in-flight share of the current one, then caps at the
            // total. Example: 3000 done, request at 0.5 of a 2000-byte package gives 4000. If the
            // total is 4500 the result is 4000; if the total were 3500 it would be clamped to
            // 3500.
            get { return Math.Min(m_DownloadedSize + (m_WWW == null ? 0 : (int)(m_WWW.downloadProgress * m_CurrentDownloadSize)), m_NeedDownloadTotalSize); }
        }

        private static uint ConvertToTimestamp(DateTime value)
        {
            // Measures whole seconds from the 1970 epoch converted to local time up to value,
            // truncating the fractional part when casting to uint.
            TimeSpan span = (value - new System.DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime());
            return (uint)span.TotalSeconds;
        }

        /// <summary>
        /// Last Game start time
        /// </summary>
        public DateTime StartGameTime { get; set; }

        /// <summary>
        /// Only stored and returned here; no method shown here reads it.
        /// </summary>
        public uint StartActivateTime { get; set; }
        private DateTime m_StartUpdateTime = DateTime.MinValue;
        private DateTime m_EndUpdateTime = DateTime.MinValue;

        public DateTime StartUpdateTime
        {
            get
            {
                return m_StartUpdateTime;
            }
            set
            {
                // Starting a download clears the success flag. If the download fails before
                // EndUpdateTime is assigned, GetUpdateState keeps returning -1.
                m_StartUpdateTime = value;
                IsUpdateSucceeded = false;
            }
        }

        public DateTime EndUpdateTime
        {
            get
            {
                return m_EndUpdateTime;
            }
            set
            {
                m_EndUpdateTime = value;
                // Assigning the end time is what marks the update as succeeded; StartUp does this
                // only after DownloadPatchCoroutine finishes without error.
                IsUpdateSucceeded = true;
            }
        }

        /// <summary>
        /// Maps the flag to 1 for a completed download and -1 otherwise, including the case where
        /// no download ever started.
        /// </summary>
        public int GetUpdateState()
        {
            if (IsUpdateSucceeded)
            {
                return 1;
            }
            return -1;
        }

        public uint GetStartUpdateTime()
        {
            // DateTime.MinValue is the untouched initial value, reported as 0 instead of a
            // negative span cast to uint.
            if (m_StartUpdateTime.Equals(DateTime.MinValue))
            {
                return 0;
            }

            return ConvertToTimestamp(m_StartUpdateTime);
        }

        public uint GetEndUpdateTime()
        {
            if (m_EndUpdateTime.Equals(DateTime.MinValue))
            {
                return 0;
            }

            return ConvertToTimestamp(m_EndUpdateTime);
        }

        /// <summary>
        /// Only meaningful after a successful download. Example: start at 100 s and end at 160 s
        /// since the epoch gives 60; any unfinished or failed run gives 0.
        /// </summary>
        public uint GetUpdateUseTime()
        {
            if (IsUpdateSucceeded)
            {
                return ConvertToTimestamp(m_EndUpdateTime) - ConvertToTimestamp(m_StartUpdateTime);
            }
            return 0;
        }

        // 文件补丁状态
        private Dictionary<string, bool> m_PatchedDict = new Dictionary<string, bool>();

        /// <summary>
        /// Looks the path up in m_PatchedDict, which GenPatchedDict fills from the saved checksum
        /// file with IsDeleted as the value. Keys must match checksum file names exactly. Until
        /// GenPatchedDict runs, the table is empty and every path reports NotPatched.
        /// </summary>
        public EnumFilePatchStatus GetFilePatchStatus(string path)
        {
            bool isDeleted;
            if (m_PatchedDict.TryGetValue(path, out isDeleted))
            {
                return (isDeleted ? EnumFilePatchStatus.Deleted : EnumFilePatchStatus.Patched);
            }
            else
            {
                return EnumFilePatchStatus.NotPatched;
            }
        }

        /// <summary>
        /// Same folder that StartUp removes with RemoveDir("patch"): patched files, version.txt and
        /// checksum.asset all live under it.
        /// </summary>
        public string PatchPath { get { return LOCAL_PATCH_DIR; } }

        /// <summary>
        /// Joins the local game and patch numbers with "p", e.g. 125 and 3 give "125p3". Before
        /// LoadLocalVersion runs, both fields are 0 and the result is "0p0".
        /// </summary>
        public string GameVersion
        {
            get
            {
                if (CClientVersion.g_VersionInfo == "Development Build")
                {
                    return "Development Build";
                }
                return m_LocalGameVersion + "p" + m_LocalPatchVersion;
            }
        }

        /// <summary>
        /// One MD5 instance is shared by every CalculateChecksum call, so hashing must stay on one
        /// thread at a time.
        /// </summary>
        public static MD5 s_MD5 = MD5.Create();
        /// <summary>
        /// Name of the single-line "&lt;game&gt;p&lt;patch&gt;" file that LoadLocalVersion reads
        /// and UpdateVersion writes inside the patch folder.
        /// </summary>
        private string VERSION_FILENAME = "version.txt";
        /// <summary>
        /// Name of the serialized checksum list inside the patch folder, and also the asset name
        /// that is loaded out of checksum bundles.
        /// </summary>
        private string CHECKSUM_FILENAME = "checksum.asset";
        private string CHECKSUM_BUNDLE_NAME = "checksum.asset.assetbundle";
        /// <summary>
        /// Asset path of the code bundle. BuildPackageInfo leaves it out of packages, and
        /// DownloadPatchCoroutine fetches it as a separate file.
        /// </summary>
        private string CODE_BUNDLE_PATH = "assets/res/code.bytes.assetbundle";
        /// <summary>
        /// Evaluated when the singleton is constructed, so it depends on
        /// Application.persistentDataPath being available at that time.
        /// </summary>
        private string LOCAL_PATCH_DIR = Application.persistentDataPath + "/patch/";

        /// <summary>
        /// Fallback templates used only when build_config.txt lacks the matching key. The
        /// _Get...URL helpers fill their {0} placeholder with an empty string.
        /// </summary>
        private static string s_PublicNoticeURL = "https://update.game.example/publicnotice_{0}.txt";
        private static string s_PublicNoticeBackupURL = "https://backup.game.example/publicnotice_{0}.txt";
        private string REMOTE_VERSION_URL = "https://update.game.example/version_{0}.txt";
        private string BACKUP_REMOTE_VERSION_URL = "https://backup.game.example/version_{0}.txt";
        /// <summary>
        /// Base hosts for package downloads. The Get...BaseURL helpers append the version folder
        /// and a platform folder, and a build config key with the same role overrides each one.
        /// </summary>
        private string REMOTE_PATCH_BASE_URL = "https://cdn.game.example/";
        private string REMOTE_GAME_BASE_URL = "https://cdn.game.example/";
        private string BACKUP_REMOTE_PATCH_BASE_URL = "https://backup.game.example/";
        private string BACKUP_REMOTE_GAME_BASE_URL = "https://backup.game.example/";

        /// <summary>
        /// Local values describe what is installed (the app build plus the patch folder); remote
        /// values are what the server's version file announces. Each fetch first sets the remote
        /// minimum engine and game versions to -1.
        /// </summary>
        private int m_LocalEngineVersion, m_LocalGameVersion, m_LocalPatchVersion, m_RemoteMinEngineVersion, m_RemoteGameVersion, m_RemotePatchVersion;
        //  获取服务器列表地址 
        private string PUBLIC_SERVER_SERVER_LIST = "https://update.game.example/serverlist_{0}.txt";
        /// <summary>
        /// Server list templates, resolved through GetRemoteServerListURL with the same
        /// override-then-template rule as the version file.
        /// </summary>
        private string BACKUP_PUBLIC_SERVER_SERVER_LIST = "https://backup.game.example/serverlist_{0}.txt";

        /// <summary>
        /// Sticky failure flag that any stage may set. Only StartUp and CheckMinEngineVersion clear
        /// it, at their start, and CheckError turns it into a Result.
        /// </summary>
        private bool m_Error = false;
        /// <summary>
        /// StartUp waits frame by frame until ConfirmDownloadPatch sets this flag.
        /// </summary>
        private bool m_DownloadConfirmed = false;

        /// <summary>
        /// The single in-flight request. DownloadFile leaves a finished request here for its caller
        /// to read and dispose, and DownloadedSize reads its progress while a package downloads.
        /// </summary>
        private UnityEngine.Networking.UnityWebRequest m_WWW = null;

        /// <summary>
        /// Seeded from the current time's binary form truncated to int, so two instances made in
        /// the same tick would produce the same sequence.
        /// </summary>
        private System.Random m_Random = new System.Random((int)DateTime.Now.ToBinary());
        /// <summary>
        /// Builds nine random lowercase letters and overwrites the fifth with '=', giving a shape
        /// such as "qwer=tyui".
        /// </summary>
        private string GetRandomURLParam()
        {
            StringBuilder sb = new StringBuilder(10);
            for (int i = 0; i < 9; i++)
            {
                sb.Append((char)('a' + m_Random.Next(26)));
            }
            sb[4] = '=';
            return sb.ToString();
        }

        /// <summary>
        /// The {0} slot is filled with an empty string, so a template ending in "_{0}.txt" yields
        /// "_.txt".
        /// </summary>
        private string _GetRemoteVersionURL(string baseURL)
        {
            string rand = string.Empty;
            string url = string.Format(baseURL, rand);
            return url;
        }

        public string GetRemoteVersionURL(bool backup)
        {
            // A build config entry wins over the template. GetBuildConfig logs an error for a
            // missing key before the fallback is used.
            string url = GetBuildConfig(backup ? "backup_version_url" : "version_url");
            if (string.IsNullOrEmpty(url))
            {
                url = _GetRemoteVersionURL(backup ? BACKUP_REMOTE_VERSION_URL : REMOTE_VERSION_URL);
            }
            return url;
        }

        private string _GetRemoteServerListURL(string baseURL)
        {
            string rand = string.Empty;
            string url = string.Format(baseURL, rand);
            return url;
        }

        public string GetRemoteServerListURL(bool backup)
        {
            // Reads the "serverlist_url" key, or "backup_serverlist_url" when backup is true, and
            // falls back to the matching template when the value is empty.
            string url = GetBuildConfig(backup ? "backup_serverlist_url" : "serverlist_url");
            if (string.IsNullOrEmpty(url))
            {
                url = _GetRemoteServerListURL(backup ? BACKUP_PUBLIC_SERVER_SERVER_LIST : PUBLIC_SERVER_SERVER_LIST);
            }
            return url;
        }

        private string _GetPublicNoticeURL(string baseURL)
        {
            string rand = string.Empty;
            string url = string.Format(baseURL, rand);
            return url;
        }

        public string GetPublicNoticeURL(bool backup, string backup_url, string normal_url)
        {
            // backup_url and normal_url are build config key names, not addresses. PatchMgr.Inst
            // here is this same singleton.
            string url = PatchMgr.Inst.GetBuildConfig(backup ? backup_url : normal_url);
            if (string.IsNullOrEmpty(url))
            {
                url = _GetPublicNoticeURL(backup ? s_PublicNoticeBackupURL : s_PublicNoticeURL);
            }
            return url;
        }

        /// <summary>
        /// Directory.CreateDirectory also creates missing parent folders; logging happens only when
        /// the folder was absent.
        /// </summary>
        private void CreateDirIfNotExist(string dir)
        {
            if (!Directory.Exists(dir))
            {
                Debugger.LogOutput("CreateDirIfNotExist:" + dir);
                Directory.CreateDirectory(dir);
            }
        }

        private int EngineVersion
        {
            get
            {
                // The development build string maps to -1, which StartUp and CheckMinEngineVersion
                // treat as "skip patching".
                if (CClientVersion.g_VersionInfo == "Development Build")
                {
                    return -1;
                }
                // Parsed on every read. Any other non-numeric version string makes Convert.ToInt32
                // throw a FormatException.
                return Convert.ToInt32(CClientVersion.g_VersionInfo);
            }
        }

        /// <summary>
        /// Expects "&lt;engine&gt;:&lt;game&gt;p&lt;patch&gt;", e.g. "120:125p3" gives 120, 125 and
        /// 3. It returns true only when all three parse to values of at least 0. Any bad part, a
        /// missing colon or a missing 'p' falls through to the fallback below.
        /// </summary>
        private bool ParseVersion(string versionInfo, out int engineVersion, out int gameVersion, out int patchVersion)
        {
            if (!string.IsNullOrEmpty(versionInfo))
            {
                int index = versionInfo.IndexOf(':');
                // index > 0 requires a non-empty engine part, so ":125p3" is rejected.
                if (index > 0)
                {
                    string sEngineVersion = versionInfo.Substring(0, index);
                    int iEngineVersion = -1;
                    try
                    {
                        // A non-numeric engine part leaves iEngineVersion at -1, which fails the
                        // final check instead of throwing.
                        iEngineVersion = Convert.ToInt32(sEngineVersion);
                    }
                    catch
                    {
                    }
                    string sGameVersion = versionInfo.Substring(index + 1, versionInfo.Length - (index + 1));
                    int iGameVersion = -1;
                    int iPatchVersion = -1;

                    try
                    {
                        // 是否存在 p
                        int pindex = sGameVersion.IndexOf('p');
                        // The 'p' must be present and not first. "125" with no suffix leaves both
                        // values at -1 and fails, so the remote file must state "125p0" even
                        // without a patch.
                        if (pindex > 0)
                        {
                            iGameVersion = Convert.ToInt32(sGameVersion.Substring(0, pindex));
                            iPatchVersion = Convert.ToInt32(sGameVersion.Substring(pindex + 1));
                        }
                    }
                    catch
                    {
                    }

                    if (iEngineVersion >= 0 && iGameVersion >= 0 && iPatchVersion >= 0)
                    {
                        engineVersion = iEngineVersion;
                        gameVersion = iGameVersion;
                        patchVersion = iPatchVersion;
                        return true;
                    }
                }
            }

            // On failure the outputs mirror the app's own engine version with patch 0. Callers
            // must check the return value rather than use these.
            engineVersion = EngineVersion;
            gameVersion = EngineVersion;
            patchVersion = 0;
            Debugger.LogOutput("Failed to parse remote version file!");
            return false;
        }

        // Inoder activate
        public System.Collections.IEnumerator StartUp(MonoBehaviour obj)
        {
            // Stages: check versions, load checksum tables, build the download list, wait for
            // confirmation, download, then write the new version. Start it with StartCoroutine and
            // poll Status. Every exit sets Status to Done and calls Reset.
            TimeTracker.Instance.TraceEvent("StartUp begin");
            // m_BuildConfig must already be filled by LoadBuildConfig. Remove is called on it
            // directly, so a null table throws here.
            m_BuildConfig.Remove("IsTesting");
            m_BuildConfig.Remove("EngineVersion");
            m_BuildConfig.Remove("GameVersion");
            m_BuildConfig.Remove("PatchVersion");
            m_IsHighVersion = false;

            // Skip patch for Media build
            if (EngineVersion < 0)
            {
                // EngineVersion is -1 for the development build string, so such builds succeed at
                // once without reading any version. m_PatchedDict is left as it was.
                Result = EnumPatchResult.Succeeded;
                Status = EnumPatchStatus.Done;
                Reset();
                yield break;
            }

            m_Error = false;

            // 1. 检查版本
            Status = EnumPatchStatus.CheckVersion;
            // Order matters: LoadLocalVersion fills the local numbers used below, and the remote
            // fetch must finish before any comparison or remote URL is built.
            LoadLocalVersion();
            yield return obj.StartCoroutine(DownloadRemoteVersionCoroutine());
            // Logged before the error check. After a failed fetch, RemoteMinEngineVersion is still
            // the -1 set at the start of the fetch.
            PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_checkpatch_step_2", new Dictionary<string, object>
            {
                { "LocalEngineVersion", m_LocalEngineVersion },
                { "RemoteMinEngineVersion" , m_RemoteMinEngineVersion }
            });
            if (CheckError(EnumPatchResult.FailedDownloadRemoteVersion))
            {
                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_checkpatch_error_1", new Dictionary<string, object>
                {
                    { "LocalVersion", m_LocalEngineVersion }
                });
                Reset();
                yield break;
            }

            // Example: local engine 118 against a remote minimum of 120 cannot be fixed by
            // patching, so the result asks for a reinstall.
            if (m_LocalEngineVersion < m_RemoteMinEngineVersion)
            {
                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_checkpatch_error_2", new Dictionary<string, object>
                {
                    { "LocalVersion", m_LocalEngineVersion },
                    {"RemoteVersion", m_RemoteMinEngineVersion }
                });

                // Engine Version太低
                Result = EnumPatchResult.FailedNeedReinstall;
                Status = EnumPatchStatus.Done;
                Reset();
                Debug.LogFormat("quit for LocalEngineVersion:{0} < RemoteMinEngineVersion:{1}", m_LocalEngineVersion, m_RemoteMinEngineVersion);
                yield break;
            }

            // Local is current when its game version is higher, or equal with a patch at least as
            // high. Example: local 125p3 against remote 125p3 stops here, as does 126p0 against
            // 125p9. Local 125p2 against 125p3 continues.
            if (m_LocalGameVersion > m_RemoteGameVersion || (m_LocalGameVersion == m_RemoteGameVersion && m_LocalPatchVersion >= m_RemotePatchVersion))
            {
                // After LoadLocalVersion, the local game version never drops below the engine
                // version. This test therefore means "no accepted patch". Example: app 126 with a
                // leftover "125p3" file ends as 126p0, and the stale folder is deleted.
                if (m_LocalEngineVersion > m_LocalGameVersion || (m_LocalEngineVersion == m_LocalGameVersion && m_LocalPatchVersion == 0))
                {
                    // 如果，本地engine版本 > patch版本，则删除本地patch
                    RemoveDir("patch");
                }
                Result = EnumPatchResult.Succeeded;
                Status = EnumPatchStatus.Done;
                // Rebuilds m_PatchedDict from whatever checksum file is still in the patch folder.
                GenPatchedDict();
                Reset();
                Debug.LogFormat("quit for LocalGameVersion:{0} > RemoteGameVersion:{1}", m_LocalGameVersion, m_RemoteGameVersion);
                yield break;
            }

            // 2. 检查补丁列表
            Status = EnumPatchStatus.CheckPatchList;
            // The local loader reads the local version numbers, and the remote loader builds URLs
            // from the remote game and patch numbers. Both must already be set.
            yield return obj.StartCoroutine(LoadLocalChecksumFile(obj));
            yield return obj.StartCoroutine(DownloadRemoteChecksumFileCoroutine(obj));

            PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_checkpatch_step_3", new Dictionary<string, object>
            {
            });
            // Either loader may have set m_Error. For example, a patch version is recorded but the
            // saved checksum file is gone, or a remote bundle failed.
            if (CheckError(EnumPatchResult.FailedDownloadPatchList))
            {
                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_checkpatch_error_3", new Dictionary<string, object>
                {
                });
                Reset();
                Debugger.LogOutput("quit for loading local or remote check sum file!");
                yield break;
            }

            // GenPatchList sets m_Error when a file that needs downloading has no package location
            // in the remote layout.
            GenPatchList();
            if (CheckError(EnumPatchResult.FailedDownloadPatchList))
            {
                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_checkpatch_error_4", new Dictionary<string, object>
                {
                });
                Reset();
                Debugger.LogOutput("quit for gen patch file list!");
                yield break;
            }

            // 3. 下载补丁子包        
            if (m_NeedDownloadPackage2FileInfo.Count > 0 || m_NeedDownloadCode)
            {
                // Cleared before Status is exposed, so a ConfirmDownloadPatch call from an earlier
                // run is not reused. NeedDownloadSize is already final when the UI sees this
                // status.
                m_DownloadConfirmed = false;
                Status = EnumPatchStatus.ConfirmDownloadPatch;
                while (!m_DownloadConfirmed)
                {
                    yield return null;
                }

                Status = EnumPatchStatus.DownloadPatch;
                // Setting the start time clears IsUpdateSucceeded. Only the EndUpdateTime
                // assignment after a clean download sets it again.
                StartUpdateTime = System.DateTime.Now;
                yield return obj.StartCoroutine(DownloadPatchCoroutine(obj));
                if (CheckError(EnumPatchResult.FailedDownloadPatch))
                {
                    Reset();
                    Debugger.LogOutput("quit for failed download patch files!");
                    yield break;
                }
                // Skipped on every error exit above, so GetUpdateUseTime stays 0 for failed
                // downloads.
                EndUpdateTime = System.DateTime.Now;
            }

            // 4. 完成
            UpdateVersion();
            // UpdateVersion has just written the checksum and version files and advanced the local
            // numbers. This also happens when GenPatchList found nothing to download.
            Result = EnumPatchResult.Succeeded;
            Status = EnumPatchStatus.Done;
            // Reads back the checksum file that UpdateVersion just wrote.
            GenPatchedDict();
            Reset();
            TimeTracker.Instance.TraceEvent("StartUp end");
        }

        /// <summary>
        /// A shorter check than StartUp: it fetches only the remote version file and compares
        /// engine versions, with no checksum or download work. Each exit reports the Result through
        /// obj.OnVersionCheckFinish.
        /// </summary>
        public IEnumerator CheckMinEngineVersion(VersionCheckManager obj)
        {
            // 检测时候需要强制更新 engieng版本
            // 1. 检查版本
            // Skip patch for Media build
            if (EngineVersion < 0)
            {
                Result = EnumPatchResult.Succeeded;
                Status = EnumPatchStatus.Done;
                Reset();
                obj.OnVersionCheckFinish(Result);
                yield break;
            }

            m_Error = false;

            // 1. 检查版本
            Status = EnumPatchStatus.CheckVersion;
            yield return obj.StartCoroutine(DownloadRemoteVersionCoroutine());
            PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_checkminengineversion_step_1", new Dictionary<string, object>
            {
                { "LocalEngineVersion", m_LocalEngineVersion },
                { "RemoteMinEngineVersion" , m_RemoteMinEngineVersion }
            });
            // A failed or unparsable remote version file sets m_Error, which CheckError turns into
            // FailedDownloadRemoteVersion.
            if (CheckError(EnumPatchResult.FailedDownloadRemoteVersion))
            {
                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_checkminengineversion_error_1", new Dictionary<string, object>
                {
                    { "LocalVersion", m_LocalEngineVersion }
                });
                Reset();
                obj.OnVersionCheckFinish(Result);
                yield break;
            }

            if (m_LocalEngineVersion < m_RemoteMinEngineVersion)
            {
                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_checkminengineversion_error_2", new Dictionary<string, object>
                {
                    { "LocalVersion", m_LocalEngineVersion },
                    {"RemoteVersion", m_RemoteMinEngineVersion }
                });

                // Engine Version太低
                Result = EnumPatchResult.FailedNeedReinstall;
                Status = EnumPatchStatus.Done;
                Reset();
                Debug.LogFormat("quit for LocalEngineVersion:{0} < RemoteMinEngineVersion:{1}", m_LocalEngineVersion, m_RemoteMinEngineVersion);
                obj.OnVersionCheckFinish(Result);
                yield break;
            }

            Result = EnumPatchResult.Succeeded;
            Status = EnumPatchStatus.Done;
            Reset();
            obj.OnVersionCheckFinish(Result);
        }

        /// <summary>
        /// Only has an effect while StartUp waits in the ConfirmDownloadPatch status. An earlier
        /// call is overwritten when StartUp clears the flag.
        /// </summary>
        public void ConfirmDownloadPatch()
        {
            m_DownloadConfirmed = true;
        }

        #region private method
        /// <summary>
        /// Does nothing when there is no error. Otherwise it records r as the Result, ends the run
        /// with Status Done and drops per-run tables. Callers still call Reset again before yield
        /// break.
        /// </summary>
        private bool CheckError(EnumPatchResult r)
        {
            if (m_Error)
            {
                Result = r;
                Status = EnumPatchStatus.Done;
                Reset();
            }
            return m_Error;
        }

        /// <summary>
        /// Drops the per-run checksum and download tables so the next run starts empty. Version
        /// numbers, m_Error, Status and Result are kept and stay readable.
        /// </summary>
        private void Reset()
        {
            if (m_WWW != null)
            {
                m_WWW = null;
            }
            m_LocalChecksumInfo = null;
            m_LocalPatchedChecksumInfo = null;
            m_RemoteChecksumInfo = null;
            m_RemotePatchedChecksumInfo = null;
            m_RemoteFinalChecksumInfo = null;
            m_NeedDownloadPackage2FileInfo = null;
            m_NeedDownloadPackageSize = null;
        }

        /// <summary>
        /// Starts from the app's own engine version as game version with patch 0. The patch
        /// folder's version.txt can only raise the game version, never lower it.
        /// </summary>
        private void LoadLocalVersion()
        {
            TimeTracker.Instance.TraceEvent("LoadLocalVersion begin");
            m_LocalEngineVersion = EngineVersion;
            m_LocalGameVersion = EngineVersion;
            m_LocalPatchVersion = 0;
            Debug.LogFormat("Apk Local version:{0}:{1}p{2}", m_LocalEngineVersion, m_LocalGameVersion, m_LocalPatchVersion);
            string localVersionFile = LOCAL_PATCH_DIR + VERSION_FILENAME;
            if (File.Exists(localVersionFile))
            {
                string[] lines = null;
                try
                {
                    // Read errors are swallowed, leaving the app's own values in place.
                    lines = File.ReadAllLines(localVersionFile, Encoding.ASCII);
                }
                catch
                {
                }
                if (lines != null && lines.Length > 0)
                {
                    try
                    {
                        Debug.LogFormat("{0} content:{1}", localVersionFile, lines[0]);
                        // The first line must look like "125p3". With app version 126, "125p3" is
                        // rejected because 125 < 126, while "127p2" is accepted as 127 and 2.
                        int pindex = lines[0].IndexOf('p');
                        if (pindex > 0)
                        {
                            int gameVersion = Convert.ToInt32(lines[0].Substring(0, pindex));
                            int patchVersion = Convert.ToInt32(lines[0].Substring(pindex + 1));
                            if (gameVersion >= m_LocalGameVersion && patchVersion >= 0)
                            {
                                m_LocalGameVersion = gameVersion;
                                m_LocalPatchVersion = patchVersion;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            Debug.LogFormat("Patched Local version:{0}:{1}p{2}", m_LocalEngineVersion, m_LocalGameVersion, m_LocalPatchVersion);
            TimeTracker.Instance.TraceEvent("LoadLocalVersion end");
        }

        /// <summary>
        /// Tries the primary version address once, then the backup once. If both fail, or the text
        /// does not parse, it sets m_Error and leaves the remote numbers as set at the start.
        /// </summary>
        IEnumerator DownloadRemoteVersionCoroutine()
        {
            TimeTracker.Instance.TraceEvent("DownloadRemoteVersionCoroutine begin");
            // -1 marks "not fetched", so a failure never compares as a valid remote version. The
            // patch number is not reset here.
            m_RemoteMinEngineVersion = -1;
            m_RemoteGameVersion = -1;
            // get min EngineVersion, GameVersion, PatchVersion
            string url;
            url = GetRemoteVersionURL(false);
            Debug.LogFormat("remote version url:{0}", url);

            m_WWW = UnityEngine.Networking.UnityWebRequest.Get(Extensions.MakeTimestampURL(url));
            yield return m_WWW.Send();
            yield return null;

            // A transport error or any status other than 200 moves to the backup address. The
            // failed request is disposed before m_WWW is reused.
            if (m_WWW == null || !string.IsNullOrEmpty(m_WWW.error) || m_WWW.responseCode != 200)
            {
                if (m_WWW != null)
                {
                    m_WWW.Dispose();
                }
                m_WWW = null;
                url = GetRemoteVersionURL(true);
                Debug.LogFormat("backup remote version url:{0}", url);
                m_WWW = UnityEngine.Networking.UnityWebRequest.Get(Extensions.MakeTimestampURL(url));
                yield return m_WWW.Send();
                yield return null;

                if (m_WWW == null || !string.IsNullOrEmpty(m_WWW.error) || m_WWW.responseCode != 200)
                {
                    if (m_WWW != null)
                    {
                        m_WWW.Dispose();
                    }
                    m_WWW = null;
                    m_Error = true;
                    Debugger.LogOutput("Failed to download remote version file:" + url);
                    yield break;
                }
            }

            if (m_WWW.downloadHandler.text != null)
            {
                Debug.LogFormat("remote version string:{0}", m_WWW.downloadHandler.text);
            }
            else
            {
                Debug.LogFormat("remote version string empty!");
            }

            int remoteMinEngineVersion;
            int remoteGameVersion;
            int remotePatchVersion;
            // ParseVersion rejects text without the "engine:game p patch" shape, which is treated
            // like a download failure.
            if (!ParseVersion(m_WWW.downloadHandler.text, out remoteMinEngineVersion, out remoteGameVersion, out remotePatchVersion))
            {
                m_WWW.Dispose();
                m_WWW = null;
                m_Error = true;
                yield break;
            }
            m_RemoteMinEngineVersion = remoteMinEngineVersion;
            m_RemoteGameVersion = remoteGameVersion;
            m_RemotePatchVersion = remotePatchVersion;

            Debug.LogFormat("Remote version:{0}:{1}p{2}", m_RemoteMinEngineVersion, m_RemoteGameVersion, m_RemotePatchVersion);
            // The request is disposed on every path that leaves this coroutine, so m_WWW is null
            // afterwards.
            m_WWW.Dispose();
            m_WWW = null;
            TimeTracker.Instance.TraceEvent("DownloadRemoteVersionCoroutine end");
        }


        /// <summary>
        /// Each table maps an asset path to its checksum record. Local comes from the bundle
        /// shipped in streaming assets, and LocalPatched from the saved patch checksum file.
        /// </summary>
        private Dictionary<string, CheckSumData> m_LocalChecksumInfo;
        private Dictionary<string, CheckSumData> m_LocalPatchedChecksumInfo;
        /// <summary>
        /// Remote is the full game set for the remote game version. RemotePatched is the patch
        /// delta and stays empty when the remote patch is 0.
        /// </summary>
        private Dictionary<string, CheckSumData> m_RemoteChecksumInfo;
        private PackageMetaInfo m_RemotePackageMetaInfo;
        private Dictionary<string, CheckSumData> m_RemotePatchedChecksumInfo;
        private PackageMetaInfo m_RemotePatchedPackageMetaInfo;
        /// <summary>
        /// RemoteFinal is the merged remote view that GenPatchList stores for UpdateVersion.
        /// </summary>
        private Dictionary<string, CheckSumData> m_RemoteFinalChecksumInfo;

        /// <summary>
        /// Loads the shipped checksum bundle, then the saved patch checksum file when the local
        /// version says a patch is applied.
        /// </summary>
        IEnumerator LoadLocalChecksumFile(MonoBehaviour obj)
        {
            TimeTracker.Instance.TraceEvent("LoadLocalChecksumFile begin");
            string url = Utilities.GetStreamingAssetsPath() + "/" + CHECKSUM_BUNDLE_NAME;
            // 内置整包信息
            yield return obj.StartCoroutine(LoadChecksumAssetFromPath(url,
                (dict, packageMetaInfo) => { m_LocalChecksumInfo = dict; },
                () => { m_LocalChecksumInfo = new Dictionary<string, CheckSumData>(); }));

            if (m_Error)
            {
                yield break;
            }

            // 已经下载的补丁信息
            if (m_LocalEngineVersion < m_LocalGameVersion || (m_LocalEngineVersion == m_LocalGameVersion && m_LocalPatchVersion > 0))
            {
                // A patch is recorded as applied, so its checksum file must exist. If it is
                // absent, the run fails instead of guessing.
                string localFileName = LOCAL_PATCH_DIR + CHECKSUM_FILENAME;
                if (File.Exists(localFileName))
                {
                    m_LocalPatchedChecksumInfo = ParseChecksumFile(localFileName);
                }
                else
                {
                    m_Error = true;
                }
            }
            else
            {
                // No patch is applied, so the patched layer is empty and merging leaves the
                // shipped table unchanged.
                m_LocalPatchedChecksumInfo = new Dictionary<string, CheckSumData>();
            }
            TimeTracker.Instance.TraceEvent("LoadLocalChecksumFile end");
        }

        private string GetRemoteGameBaseURL()
        {
            // Any platform other than Android and iPhone, including the editor, uses the "win32"
            // folder.
            string platform = "win32";
            if (Application.platform == RuntimePlatform.Android)
            {
                platform = "android";
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                platform = "ios";
            }
            // Example: remote game 125 on Android gives "<game_url>125/android/".
            return GetBuildConfigWithDefaultValue("game_url", REMOTE_GAME_BASE_URL) + m_RemoteGameVersion + "/" + platform + "/";
        }

        private string GetBackupRemoteGameBaseURL()
        {
            string platform = "win32";
            if (Application.platform == RuntimePlatform.Android)
            {
                platform = "android";
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                platform = "ios";
            }
            return GetBuildConfigWithDefaultValue("backup_game_url", BACKUP_REMOTE_GAME_BASE_URL) + m_RemoteGameVersion + "/" + platform + "/";
        }

        private string GetRemotePatchBaseURL()
        {
            string platform = "win32";
            if (Application.platform == RuntimePlatform.Android)
            {
                platform = "android";
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                platform = "ios";
            }
            // Example: remote 125 patch 3 on iPhone gives "<patch_url>125p3/ios/". Both patch
            // helpers read the remote numbers, so they are valid only after the remote version
            // fetch.
            return GetBuildConfigWithDefaultValue("patch_url", REMOTE_PATCH_BASE_URL) + m_RemoteGameVersion + "p" + m_RemotePatchVersion + "/" + platform + "/";
        }

        private string GetBackupRemotePatchBaseURL()
        {
            string platform = "win32";
            if (Application.platform == RuntimePlatform.Android)
            {
                platform = "android";
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                platform = "ios";
            }
            return GetBuildConfigWithDefaultValue("backup_patch_url", BACKUP_REMOTE_PATCH_BASE_URL) + m_RemoteGameVersion + "p" + m_RemotePatchVersion + "/" + platform + "/";
        }

        /// <summary>
        /// Loads the remote full checksum bundle and, when a patch exists, the patch bundle. Either
        /// failure sets m_Error.
        /// </summary>
        IEnumerator DownloadRemoteChecksumFileCoroutine(MonoBehaviour obj)
        {
            TimeTracker.Instance.TraceEvent("DownloadRemoteChecksumFileCoroutine begin");

            string url = GetRemoteGameBaseURL() + CHECKSUM_BUNDLE_NAME;

            yield return obj.StartCoroutine(LoadChecksumAssetFromURL(url,
                (dict, packageMetaInfo) => 
                {
                    m_RemoteChecksumInfo = dict;
                    m_RemotePackageMetaInfo = packageMetaInfo;
                },
                () => { m_Error = true; }));
            if (m_Error)
            {
                yield break;
            }

            // Patch 0 means no patch folder on the server, so an empty patched table is used
            // instead of a request.
            if (m_RemotePatchVersion > 0)
            {
                // load patch info and main info
                string patchURL = GetRemotePatchBaseURL() + CHECKSUM_BUNDLE_NAME;

                yield return obj.StartCoroutine(LoadChecksumAssetFromURL(patchURL, (dict, packageMetaInfo) => 
                {
                    m_RemotePatchedChecksumInfo = dict;
                    m_RemotePatchedPackageMetaInfo = packageMetaInfo;
                }, () => { m_Error = true; }));
            }
            else
            {
                // only load main info
                m_RemotePatchedChecksumInfo = new Dictionary<string, CheckSumData>();
            }

            TimeTracker.Instance.TraceEvent("DownloadRemoteChecksumFileCoroutine end");
        }

        /// <summary>
        /// Limits what BinaryFormatter may create while reading the saved checksum file. Any type
        /// it does not accept ends deserialization with a SerializationException.
        /// </summary>
        private sealed class ChecksumTypeBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // An unresolvable name makes GetType return null because throwOnError is false, so
                // it reaches the throw just like a type that is not on the list.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null && IsAllowed(type))
                {
                    return type;
                }
                throw new SerializationException("Unexpected type in checksum file: " + typeName);
            }

            /// <summary>
            /// Arrays are judged by element type. Generic types must be List&lt;&gt; with accepted
            /// arguments. Everything else must be primitive, enum, string or from CheckSumData's
            /// assembly. Example: List&lt;CheckSumData&gt; passes, and Dictionary&lt;string,
            /// int&gt; fails.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    if (type.GetGenericTypeDefinition() != typeof(List<>))
                    {
                        return false;
                    }
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type.Assembly == typeof(CheckSumData).Assembly;
            }
        }

        /// <summary>
        /// FileMode.Open throws when the file is missing, so callers test File.Exists first. A root
        /// object that is not List&lt;CheckSumData&gt; gives an empty table. A repeated file name
        /// makes Add throw.
        /// </summary>
        private Dictionary<string, CheckSumData> ParseChecksumFile(string fileName)
        {
            Dictionary<string, CheckSumData> info = new Dictionary<string, CheckSumData>();
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                if (fs != null)
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Binder = new ChecksumTypeBinder();
                    List<CheckSumData> data = formatter.Deserialize(fs) as List<CheckSumData>;
                    if (data != null)
                    {
                        for (int i = 0; i < data.Count; i++)
                        {
                            CheckSumData fi = data[i];
                            info.Add(fi.filename, fi);
                        }
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// A null asset or null GlobalData yields an empty table. Repeated file names throw from
        /// Add.
        /// </summary>
        private Dictionary<string, CheckSumData> ParseChecksumAsset(CResourceCheckSumData data)
        {
            Dictionary<string, CheckSumData> info = new Dictionary<string, CheckSumData>();
            if (data != null && data.GlobalData != null)
            {
                for (int i = 0; i < data.GlobalData.Count; i++)
                {
                    CheckSumData fi = data.GlobalData[i];
                    info.Add(fi.filename, fi);
                }
            }
            return info;
        }

        /// <summary>
        /// Calls exactly one of OnSuccess or OnFailed, then returns. The request is disposed before
        /// any asset work, so m_WWW is null afterwards.
        /// </summary>
        IEnumerator LoadChecksumAssetFromURL(string url,
            Action<Dictionary<string, CheckSumData>, PackageMetaInfo> OnSuccess, Action OnFailed)
        {
            m_WWW = UnityEngine.Networking.UnityWebRequestAssetBundle.GetAssetBundle(Extensions.MakeTimestampURL(url));
            yield return m_WWW.Send();
            yield return null;
            if (!string.IsNullOrEmpty(m_WWW.error) || m_WWW.responseCode != 200)
            {
                m_WWW.Dispose();
                m_WWW = null;
                OnFailed();
                Debugger.LogOutput("LoadChecksumAssetFromURL:" + url + " failed, www is empty!");
                yield break;
            }
            // The bundle is taken from the handler before Dispose, because the response is gone
            // after it.
            AssetBundle bundle = PatchMgr.AssetBundleFromWWW(m_WWW);
            m_WWW.Dispose();
            m_WWW = null;
            if (bundle == null)
            {
                OnFailed();
                Debugger.LogOutput("LoadChecksumAssetFromURL:" + url + " failed, bundle is empty!");
                yield break;
            }

            CResourceCheckSumData asset = bundle.LoadAsset<CResourceCheckSumData>(CHECKSUM_FILENAME);
            // Unload(false) frees the bundle but keeps already loaded objects, so asset stays
            // usable below.
            bundle.Unload(false);
            if (asset == null)
            {
                OnFailed();
                Debugger.LogOutput("LoadChecksumAssetFromURL:" + url + " failed, asset is empty!");
                yield break;
            }
            Dictionary<string, CheckSumData> dict = ParseChecksumAsset(asset);
            if (dict != null)
            {
                Debug.LogFormat("LoadChecksumAssetFromURL:{0} successfully, check sum count:{1}!", url, dict.Count);
            }
            OnSuccess(dict, asset.packageMetaInfo);
        }

        /// <summary>
        /// Local-file version of the loader above. It loads the bundle asynchronously from path and
        /// uses the same callback contract.
        /// </summary>
        IEnumerator LoadChecksumAssetFromPath(string path,
            Action<Dictionary<string, CheckSumData>, PackageMetaInfo> OnSuccess, Action OnFailed)
        {
            AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(path);
            yield return request;
            AssetBundle bundle = request.assetBundle;

            if (bundle == null)
            {
                OnFailed();
                Debugger.LogOutput("LoadChecksumAssetFromPath:" + path + " failed, bundle is empty!");
                yield break;
            }

            CResourceCheckSumData asset = bundle.LoadAsset<CResourceCheckSumData>(CHECKSUM_FILENAME);
            bundle.Unload(false);

            if (asset == null)
            {
                OnFailed();
                Debugger.LogOutput("LoadChecksumAssetFromPath:" + path + " failed, asset is empty!");
                yield break;
            }

            Dictionary<string, CheckSumData> dict = ParseChecksumAsset(asset);
            if (dict != null)
            {
                Debug.LogFormat("LoadChecksumAssetFromPath:{0} successfully, check sum count:{1}!", path, dict.Count);
            }
            OnSuccess(dict, asset.packageMetaInfo);
        }
        
        /// <summary>
        /// Starts from the base and applies the patch over it. Example: base {a v1, b v1} and patch
        /// {a deleted, b v2, c v2} give {b v2, c v2}. A deleted entry for a key the base lacks does
        /// nothing.
        /// </summary>
        private Dictionary<string, CheckSumData> MergeChecksumInfo(Dictionary<string, CheckSumData> baseInfo, Dictionary<string, CheckSumData> patchInfo)
        {
            Dictionary<string, CheckSumData> mergeInfo = new Dictionary<string, CheckSumData>();
            foreach (var item in baseInfo)
            {
                mergeInfo.Add(item.Key, item.Value);
            }
            foreach (var item in patchInfo)
            {
                if (item.Value.IsDeleted)
                {
                    mergeInfo.Remove(item.Key);
                }
                else if (mergeInfo.ContainsKey(item.Key))
                {
                    mergeInfo[item.Key] = item.Value;
                }
                else
                {
                    mergeInfo.Add(item.Key, item.Value);
                }
            }
            return mergeInfo;
        }

        /// <summary>
        /// Counted in bytes: DownloadPatchCoroutine compares downloaded buffer lengths against
        /// these values.
        /// </summary>
        private int m_NeedDownloadTotalSize = 0;
        private int m_CurrentDownloadSize = 0;  // 正在下载的资源的大小

        /// <summary>
        /// Built by GenPatchList: package name to byte size, and package name to the files that
        /// must be sliced out of it.
        /// </summary>
        private Dictionary<string, int> m_NeedDownloadPackageSize;
        private Dictionary<string, List<DownloadFileInfo>> m_NeedDownloadPackage2FileInfo;
        /// <summary>
        /// True when the code bundle itself must be fetched. It is kept apart because it is never
        /// placed in a package.
        /// </summary>
        private bool m_NeedDownloadCode = false;

        /// <summary>
        /// Header of Pack_Head_Size bytes whose first four bytes hold a fixed marker. Array.Clear
        /// relies on Pack_Head_Size not exceeding the buffer length.
        /// </summary>
        class PackageHeader
        {
            public readonly byte[] m_HeaderContent = new byte[1024];

            public PackageHeader()
            {
                Array.Clear(m_HeaderContent, 0, Pack_Head_Size);
                // Magic Number
                m_HeaderContent[0] = (byte)'N';
                m_HeaderContent[1] = (byte)'?';
                m_HeaderContent[2] = (byte)'>';
                m_HeaderContent[3] = (byte)'M';
            }
        }
        
        /// <summary>
        /// Every package begins with this header, so the first file in a package sits at offset
        /// 1024.
        /// </summary>
        public const int Pack_Head_Size = 1024;

        /// <summary>
        /// Where one file lives: the package name and its byte offset inside that package.
        /// </summary>
        private struct FilePackageInfo
        {
            public string package;  // 打包成什么
            public int offset;      // 打包后偏移
        }

        /// <summary>
        /// Replays the package layout from file sizes alone to derive offsets. Packages are named
        /// "&lt;basePath&gt;.package&lt;N&gt;", and a new one starts when file count or byte size
        /// reaches its limit.
        /// </summary>
        class PackageBuilder
        {
            private PackageHeader m_Header;
            private int filecount;           // 文件数量
            private int packagesize;         // 包大小
            private int maxfile;
            private int maxsize;
            private string basePath;
            private int fileIndex;
            private string packageName;

            public PackageBuilder(string path, int maxfile, int maxsize)
            {
                m_Header = new PackageHeader();
                filecount = 0;
                packagesize = Pack_Head_Size; // 初始值为Head大小
                basePath = path;
                fileIndex = 0;
                this.maxfile = maxfile;
                this.maxsize = maxsize;
                UpdatePackageName();
            }
            /// <returns>当前包大小，若为小于0表示空包</returns>
            int Flush()
            {
                // Returns the finished package's size, or -1 when it holds no files, then resets
                // to an empty package under the next name. Example: header plus files of 100 and
                // 200 bytes returns 1324.
                int ret = filecount > 0 ? packagesize : -1;
                filecount = 0;
                packagesize = Pack_Head_Size; // 初始值为Head大小
                fileIndex++;
                UpdatePackageName();
                return ret;
            }

            private void UpdatePackageName()
            {
                // Example: basePath "release-13" with index 0 gives "release-13.package0".
                packageName = basePath + ".package" + fileIndex.ToString();
            }

            /// <summary>
            /// 增加新文件
            /// </summary>
            /// <param name="size"></param>
            /// <returns>若大于0表示上一个包大小</returns>
            public int Append(int size, out FilePackageInfo info)
            {
                // The offset is the size before this file is added. With sizes 100, 200 and 50,
                // the offsets are 1024, 1124 and 1324.
                info.package = packageName;
                info.offset = packagesize;
                filecount++;
                packagesize += size;
                // With maxfile 3, the third file closes the package and Append returns 1374. info
                // still names the closed package, so callers can record its size under that name.
                if (filecount >= maxfile || packagesize >= maxsize)
                {
                    return Flush();
                }
                return -1;
            }

            /// <summary>
            /// The name is read before Flush renames the builder, so it matches the returned size.
            /// A builder with no files returns -1.
            /// </summary>
            public int Close(out string package)
            {
                package = packageName;
                return Flush();
            }
        }

        /// <summary>
        /// Groups files by version, newest first. The newest recentPatchCount versions each get
        /// their own packages, and all older versions share one "old" builder. It fills file
        /// locations and package sizes for GenPatchList.
        /// </summary>
        private void BuildPackageInfo(Dictionary<string, CheckSumData> info, PackageMetaInfo packageMetaInfo, bool isPatch, ref Dictionary<string, int> packageSize, ref Dictionary<string, FilePackageInfo> packageInfo)
        {
            Dictionary<int, List<CheckSumData>> filesByVersion = new Dictionary<int, List<CheckSumData>>();
            foreach (var item in info.Values)
            {
                // The code bundle is downloaded on its own, so it must not take space in any
                // package.
                if (item.filename == CODE_BUNDLE_PATH)
                {
                    continue;
                }

                List<CheckSumData> list;
                // The full set is grouped by game version and the patch set by patch version.
                // Patch packages also carry the remote game version in their name.
                int version = isPatch ? item.patchVersion : item.version;
                if (!filesByVersion.TryGetValue(version, out list))
                {
                    list = new List<CheckSumData>();
                    filesByVersion.Add(version, list);
                }
                list.Add(item);
            }

            // sort versions
            List<int> versions = new List<int>();
            foreach (var item in filesByVersion)
            {
                versions.Add(item.Key);
            }
            // Sorted ascending, then read from the end, so i = 0 is the newest version.
            versions.Sort();

            int count = versions.Count;
            PackageBuilder pb = null;
            for (int i = 0; i < count; ++i)
            {
                // Example with recentPatchCount 2 and versions [10, 11, 12, 13]: 13 and 12 get
                // "release-13" and "release-12", while 11 and 10 share "release-old".
                int index = count - i - 1;
                int ver = versions[index];
                List<CheckSumData> list = filesByVersion[ver];
                // The sort order decides every offset. It relies on CheckSumData being comparable,
                // since List.Sort throws InvalidOperationException otherwise.
                list.Sort();
                // add it to different package
                if (i < packageMetaInfo.recentPatchCount)
                {
                    // 最近版本使用精细配置
                    pb = new PackageBuilder((isPatch ? "patch-" + m_RemoteGameVersion + "p" + ver : "release-" + ver), packageMetaInfo.recentMaxFile, packageMetaInfo.recentMaxSize);
                }
                else if (i == packageMetaInfo.recentPatchCount)
                {
                    // 意味着后面大于等于这个数字的都属于一个包
                    pb = new PackageBuilder((isPatch ? "patch-old" : "release-old"), packageMetaInfo.oldMaxFile, packageMetaInfo.oldMaxSize);
                }
                // 不管pb是否为空，都应该赋信息
                foreach (var item in list)
                {
                    FilePackageInfo fileInfo;
                    // 该调用有可能会返回关闭的package信息，需要记录
                    int preFileSize = pb.Append(item.filesize, out fileInfo);
                    // The patch pass runs after the full pass, so a file in both sets ends with
                    // its patch package location.
                    if (packageInfo.ContainsKey(item.filename))
                    {
                        packageInfo[item.filename] = fileInfo;
                    }
                    else
                    {
                        packageInfo.Add(item.filename, fileInfo);
                    }
                    if (preFileSize >= 0)
                    {
                        // Add throws if a package name repeats. The "release-" and "patch-"
                        // prefixes keep the two passes apart.
                        packageSize.Add(fileInfo.package, preFileSize);
                    }
                }
                // Recent versions are closed right away, so none of their files spill into the
                // next version's package.
                if (i < packageMetaInfo.recentPatchCount)
                {
                    string package;
                    int preFileSize = pb.Close(out package);
                    if (preFileSize >= 0)
                    {
                        packageSize.Add(package, preFileSize);
                    }
                }
            }

            // Closes the shared "old" builder. If the last builder was a recent one, it is already
            // empty and Close returns -1, so nothing is added twice.
            if (pb != null)
            {
                string package;
                int preFileSize = pb.Close(out package);
                if (preFileSize >= 0)
                {
                    packageSize.Add(package, preFileSize);
                }
            }

            // 结果为 packageinfo => package & offset, package => total size to combine
        }

        // 生成补丁列表，并返回需要下载的总文件大小
        private void GenPatchList()
        {
            // Works out which remote files differ from what is installed or already on disk. It
            // maps each to its package and offset, and totals the bytes of the packages involved.
            TimeTracker.Instance.TraceEvent("GenPatchList begin");
            // Both sides are merged views: installed means shipped plus saved patch, and remote
            // means full set plus patch delta.
            Dictionary<string, CheckSumData> localInfo = MergeChecksumInfo(m_LocalChecksumInfo, m_LocalPatchedChecksumInfo);
            Dictionary<string, CheckSumData> remoteInfo = MergeChecksumInfo(m_RemoteChecksumInfo, m_RemotePatchedChecksumInfo);

            Dictionary<string, int> packageSize = new Dictionary<string, int>();
            Dictionary<string, FilePackageInfo> packageInfo = new Dictionary<string, FilePackageInfo>();

            // The layout uses the unmerged remote tables, because package membership follows each
            // file's own set.
            BuildPackageInfo(m_RemoteChecksumInfo, m_RemotePackageMetaInfo, false, ref packageSize, ref packageInfo);
            BuildPackageInfo(m_RemotePatchedChecksumInfo, m_RemotePatchedPackageMetaInfo, true, ref packageSize, ref packageInfo);

            Dictionary<string, List<DownloadFileInfo>> need_package2fileinfo = new Dictionary<string, List<DownloadFileInfo>>();
            Dictionary<string, int> need_package2size = new Dictionary<string, int>();
            int totalsize = 0;
            bool foundCode = false;

            foreach (var item in remoteInfo)
            {
                bool need_download = true;
                CheckSumData local;
                CheckSumData remote = item.Value;
                if (localInfo.TryGetValue(item.Key, out local))
                {
                    // A file is current only when both its version and patch version match the
                    // installed record. Checksums are not compared at this step.
                    if (remote.version == local.version && remote.patchVersion == local.patchVersion)
                    {
                        need_download = false;
                    }
                }
                if (need_download)
                {
                    bool download = true;
                    string full_filename = LOCAL_PATCH_DIR + remote.filename;
                    // A matching file may already sit in the patch folder from an interrupted run.
                    // If its size and MD5 match the remote record, it is kept and not fetched
                    // again.
                    if (File.Exists(full_filename))
                    {
                        try
                        {
                            FileInfo finfo = new FileInfo(full_filename);
                            if (finfo.Length == remote.filesize)
                            {
                                ulong checksum1;
                                ulong checksum2;
                                // Any read error is swallowed by the catch, and the file is then
                                // downloaded again.
                                CalculateChecksum(File.ReadAllBytes(LOCAL_PATCH_DIR + remote.filename), out checksum1, out checksum2);
                                if (checksum1 == remote.checksum1 && checksum2 == remote.checksum2)
                                {
                                    download = false;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    if (download)
                    {
                        // The code bundle only adds its own size. DownloadPatchCoroutine finds its
                        // record again by path.
                        if (remote.filename == CODE_BUNDLE_PATH)
                        {
                            foundCode = true;
                            totalsize += remote.filesize;
                        }
                        else
                        {
                            FilePackageInfo fpInfo;
                            // A changed file with no package location cannot be downloaded, so the
                            // whole list is abandoned with m_Error set.
                            if (!packageInfo.TryGetValue(remote.filename, out fpInfo))
                            {
                                m_Error = true;
                                return;
                            }
                            List<DownloadFileInfo> download_fileinfo;
                            // A package's size is added only for the first needed file in it.
                            // Example: three changed files in one package of 5000 bytes add 5000
                            // once.
                            if (!need_package2fileinfo.TryGetValue(fpInfo.package, out download_fileinfo))
                            {
                                download_fileinfo = new List<DownloadFileInfo>();
                                need_package2fileinfo.Add(fpInfo.package, download_fileinfo);
                                // 取得需要下载的文件大小
                                int needDownSize = packageSize[fpInfo.package];
                                need_package2size.Add(fpInfo.package, needDownSize);
                                totalsize += needDownSize;
                            }
                            DownloadFileInfo dInfo = new DownloadFileInfo(remote, fpInfo.offset);
                            download_fileinfo.Add(dInfo);
                        }
                    }
                }
            }
            // 删除 localInfo 中 remoteInfo 中不存在的文件
            foreach (var item in localInfo)
            {
                // Files that are installed but gone from the remote set are deleted from the patch
                // folder at once, even though the download itself still needs confirmation.
                if (!remoteInfo.ContainsKey(item.Key))
                {
                    // 删除文件
                    string full_filename = LOCAL_PATCH_DIR + item.Key;
                    if (File.Exists(full_filename))
                    {
                        File.Delete(full_filename);
                    }
                }
            }
            // Published together after the loop. The early error return above leaves these fields
            // unchanged.
            m_NeedDownloadPackageSize = need_package2size;
            m_NeedDownloadPackage2FileInfo = need_package2fileinfo;
            m_NeedDownloadCode = foundCode;
            m_NeedDownloadTotalSize = totalsize;
            m_RemoteFinalChecksumInfo = remoteInfo;
            TimeTracker.Instance.TraceEvent("GenPatchList end");
        }

        /// <summary>
        /// Tries url up to three times, then url2 once. On success, the finished request stays in
        /// m_WWW, and the caller must read and dispose it. On failure, m_WWW is null and m_Error is
        /// set.
        /// </summary>
        IEnumerator DownloadFile(string url, string url2)
        {
            bool downloadSucceeded = false;
            for (int i = 0; i < 3; i++)
            {
                m_WWW = UnityEngine.Networking.UnityWebRequest.Get(Extensions.MakeTimestampURL(url));
                yield return m_WWW.Send();
                yield return null;

                if (string.IsNullOrEmpty(m_WWW.error) && m_WWW.responseCode == 200)
                {
                    downloadSucceeded = true;
                    Debugger.LogOutput("success download file url:" + url);
                    break;
                }

                // Waits half a second before disposing the failed request and retrying; three
                // failures cost about 1.5 s.
                yield return new WaitForSeconds(0.5f);
                m_WWW.Dispose();
                m_WWW = null;
            }

            if (!downloadSucceeded)
            {
                m_WWW = UnityEngine.Networking.UnityWebRequest.Get(Extensions.MakeTimestampURL(url2));
                yield return m_WWW.Send();
                yield return null;

                if (string.IsNullOrEmpty(m_WWW.error) && m_WWW.responseCode == 200)
                {
                    downloadSucceeded = true;
                    Debugger.LogOutput("download file url2:" + url2);
                }
                else
                {
                    Debugger.LogOutput("failed download file:" + url2);
                    m_WWW.Dispose();
                    m_WWW = null;
                }
            }

            if (!downloadSucceeded)
            {
                m_Error = true;
                yield break;
            }
        }

        private int m_DownloadedSize = 0;

        /// <summary>
        /// Writes the whole array; a null array throws at data.Length before anything is written.
        /// </summary>
        private bool WriteAllBytes(string path, byte[] data)
        {
            Debugger.LogOutput("begin write file to path:" + path);
            return WriteAllBytes(path, data, 0, data.Length);
        }

        /// <summary>
        /// Creates the parent folder, deletes any old file and writes the byte range. It returns
        /// false only when the file cannot be opened, and other write errors propagate.
        /// </summary>
        private bool WriteAllBytes(string path, byte[] data, int start, int count)
        {
            string dir = Path.GetDirectoryName(path);

            CreateDirIfNotExist(dir);

            if (File.Exists(path))
            {
                Debugger.LogFormat("Delete exists file: {0}", path);
                // The old file must go first: OpenOrCreate does not truncate, so a shorter new
                // file would keep the old trailing bytes.
                File.Delete(path);
            }

            FileStream fs = this.CreateOrOpenFile(path, FileAccess.Write);
            if (fs == null)
            {
                return false;
            }

            try
            {
                fs.Write(data, start, count);
            }
            finally
            {
                // Closed in finally, so a failed write still releases the handle before the
                // exception leaves.
                fs.Close();
            }
            SetFileNoBackup(path);
            return true;
        }

        /// <summary>
        /// FileShare.None keeps other handles out while writing. An open failure is logged,
        /// reported as an event and returned as null instead of thrown.
        /// </summary>
        private FileStream CreateOrOpenFile(string path, FileAccess fileAccess)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(path, FileMode.OpenOrCreate, fileAccess, FileShare.None);
                return fs;
            }
            catch(Exception e)
            {
                Debugger.LogErrorFormat("WriteAllBytes: Create File Fail: {0}.{1}", e.GetType().ToString(), e.Message);
                PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_write_patchfile_fail_on_create", new Dictionary<string, object>
                {
                    { "ExceptionType", e.GetType().ToString() },
                    { "Message", e.Message}
                });
                return null;
            }            
        }

        public static void CalculateChecksum(byte[] data, out ulong checksum1, out ulong checksum2)
        {
            CalculateChecksum(data, 0, data.Length, out checksum1, out checksum2);
        }

        /// <summary>
        /// Splits the 16-byte MD5 into two big-endian 64-bit halves. Bytes 0–7 form checksum1 and
        /// bytes 8–15 form checksum2, so a first byte of 0x12 becomes the top byte of checksum1.
        /// </summary>
        public static void CalculateChecksum(byte[] data, int start, int count, out ulong checksum1, out ulong checksum2)
        {
            byte[] checksum = s_MD5.ComputeHash(data, start, count);
            checksum1 = checksum2 = 0;
            for (int i = 0; i < 8; i++)
            {
                checksum1 = checksum1 << 8 | checksum[i];
                checksum2 = checksum2 << 8 | checksum[i + 8];
            }
        }

        /// <summary>
        /// Pairs a remote checksum record with the offset of its bytes inside the downloaded
        /// package.
        /// </summary>
        private struct DownloadFileInfo
        {
            public CheckSumData fileinfo;
            public int offset;

            public DownloadFileInfo(CheckSumData info, int off)
            {
                fileinfo = info;
                offset = off;
            }
        }

        /// <summary>
        /// Downloads each needed package whole, checks its length, then MD5-checks and writes each
        /// needed file sliced from it. It fetches the code bundle last. The first failure sets
        /// m_Error and stops; files already written are left in place.
        /// </summary>
        IEnumerator DownloadPatchCoroutine(MonoBehaviour obj)
        {
            TimeTracker.Instance.TraceEvent("DownloadPatchCoroutine begin");
            m_DownloadedSize = 0;
            foreach (var item in m_NeedDownloadPackage2FileInfo)
            {
                string url;
                string url2;
                // The prefix comes from BuildPackageInfo: "release-" packages are served from the
                // game folder, and "patch-" packages from the patch folder.
                if (item.Key.StartsWith("release-"))
                {
                    url = GetRemoteGameBaseURL() + item.Key;
                    url2 = GetBackupRemoteGameBaseURL() + item.Key;
                }
                else if (item.Key.StartsWith("patch-"))
                {
                    url = GetRemotePatchBaseURL() + item.Key;
                    url2 = GetBackupRemotePatchBaseURL() + item.Key;
                }
                else
                {
                    Debugger.LogOutput("download key illegal:" + item.Key);
                    m_Error = true;
                    yield break;
                }

                //下载总大小取包大小
                m_CurrentDownloadSize = m_NeedDownloadPackageSize[item.Key];
                // m_CurrentDownloadSize now holds this package's size, so DownloadedSize can scale
                // the request's progress.
                yield return obj.StartCoroutine(DownloadFile(url, url2));
                if (m_Error)
                {
                    yield break;
                }
                // The bytes are copied out before Dispose releases the request.
                byte[] data = m_WWW.downloadHandler.data;
                m_WWW.Dispose();
                m_WWW = null;
                // The whole package must match the size from the layout exactly, header included;
                // any mismatch aborts.
                if (data.Length != m_CurrentDownloadSize)
                {
                    m_Error = true;
                    Debugger.LogOutput("download resource file size not equal to expect size");
                    yield break;
                }
                foreach (var info in item.Value)
                {
                    ulong checksum1;
                    ulong checksum2;
                    // Only the slice for this file is hashed. Example: offset 1124 and size 200
                    // hash bytes 1124–1323.
                    CalculateChecksum(data, info.offset, info.fileinfo.filesize, out checksum1, out checksum2);
                    if (checksum1 != info.fileinfo.checksum1 || checksum2 != info.fileinfo.checksum2)
                    {
                        Debugger.LogOutput("download resource file check sum not equal to expect value");
                        m_Error = true;
                        yield break;
                    }

                    // 将一个文件写入到持久化路径

                    string filename = LOCAL_PATCH_DIR + info.fileinfo.filename;
                    bool writeDone = false;
                    // loopNum runs 1 to 4, giving four write attempts, with a half-second wait
                    // after each failed one.
                    for (int loopNum = 1; loopNum < 5; loopNum++)
                    {
                        writeDone = WriteAllBytes(filename, data, info.offset, info.fileinfo.filesize);
                        if (writeDone)
                            break;

                        Debugger.LogErrorFormat("write file fail, wait 0.5 second: {0}", filename);
                        yield return new WaitForSeconds(0.5f);
                    }

                    if (!writeDone)
                    {
                        Debugger.LogError("write res patch file failed!");
                        PlayFabLoginManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_write_patchfile_fail_finally", new Dictionary<string, object>
                        {
                        });
                        m_Error = true;
                        yield break;
                    }
                }
                // Added only after every file in the package is written, so progress never counts
                // a half-applied package.
                m_DownloadedSize += m_CurrentDownloadSize;
            }

            // 若存在 code 文件，则独立下载
            if (m_NeedDownloadCode)
            {
                // The code bundle is hashed whole and written at its full asset path under the
                // patch folder.
                Debugger.LogOutput("need to download code bytes");
                string url;
                string url2;

                CheckSumData codeInfo;
                // The patch set's record wins. Only when the patch lacks the code bundle is the
                // full set's record used, with game-folder addresses.
                if (m_RemotePatchedChecksumInfo.TryGetValue(CODE_BUNDLE_PATH, out codeInfo))
                {
                    // Servers hold the bundle under its bare file name, while the local copy keeps
                    // the asset path structure.
                    url = GetRemotePatchBaseURL() + Path.GetFileName(CODE_BUNDLE_PATH);
                    url2 = GetBackupRemotePatchBaseURL() + Path.GetFileName(CODE_BUNDLE_PATH);
                }
                else if (!m_RemoteChecksumInfo.TryGetValue(CODE_BUNDLE_PATH, out codeInfo))
                {
                    Debugger.LogOutput("remote client check sum not contain code bytes");
                    m_Error = true;
                    yield break;
                }
                else
                {
                    url = GetRemoteGameBaseURL() + Path.GetFileName(CODE_BUNDLE_PATH);
                    url2 = GetBackupRemoteGameBaseURL() + Path.GetFileName(CODE_BUNDLE_PATH);
                }

                //以下载文件大小为准，这里需要恒等
                m_CurrentDownloadSize = codeInfo.filesize;

                //与热更新地址一致，安卓ios区别
                yield return obj.StartCoroutine(DownloadFile(url, url2));
                if (m_Error)
                {
                    yield break;
                }
                byte[] data = m_WWW.downloadHandler.data;
                m_WWW.Dispose();
                m_WWW = null;
                if (data.Length != m_CurrentDownloadSize)
                {
                    Debugger.LogOutput("download code file size not equal to expect size");
                    m_Error = true;
                    yield break;
                }

                ulong checksum1;
                ulong checksum2;
                // No offset here: the downloaded file is the bundle itself, so the entire buffer
                // is hashed.
                CalculateChecksum(data, out checksum1, out checksum2);

                if (checksum1 != codeInfo.checksum1 || checksum2 != codeInfo.checksum2)
                {
                    Debugger.LogOutput("download code file check sum not equal to expect value");
                    m_Error = true;
                    yield break;
                }

                string filename = LOCAL_PATCH_DIR + CODE_BUNDLE_PATH;
                bool writeDone = false;
                for (int loopNum = 1; loopNum < 5; loopNum++)
                {
                    writeDone = WriteAllBytes(filename, data);
                    if (writeDone)
                        break;

                    Debugger.LogErrorFormat("write file fail, wait 0.5 second: {0}", filename);
                    yield return new WaitForSeconds(0.5f);
                }

                if (!writeDone)
                {
                    Debugger.LogError("write code patch file failed!");
                    m_Error = true;
                    yield break;
                }
                m_DownloadedSize += m_CurrentDownloadSize;
            }
            TimeTracker.Instance.TraceEvent("DownloadPatchCoroutine end");
        }

        // 生成补丁字典
        private void GenPatchedDict()
        {
            // Replaces m_PatchedDict with the saved checksum file's entries. If no file exists,
            // the table stays empty and every path reads as not patched.
            TimeTracker.Instance.TraceEvent("GenPatchedDict begin");
            this.m_PatchedDict = new Dictionary<string, bool>();

            string localFileName = LOCAL_PATCH_DIR + CHECKSUM_FILENAME;

            // checksum文件中保存的是最小补丁集合
            if (File.Exists(localFileName))
            {
                Dictionary<string, CheckSumData> dict = ParseChecksumFile(localFileName);
                foreach (var item in dict)
                {
                   // Keys are unique because ParseChecksumFile already rejected duplicates.
                   this.m_PatchedDict.Add(item.Key, item.Value.IsDeleted);
                }
            }
            TimeTracker.Instance.TraceEvent("GenPatchedDict end");
        }

        // 更新版本
        private void UpdateVersion()
        {
            // Saves what now differs from the shipped build, then writes the new version string
            // and adopts the remote numbers locally.
            TimeTracker.Instance.TraceEvent("UpdateVersion begin");
            // 保存本地checksum文件
            Dictionary<string, CheckSumData> localInfo = m_LocalChecksumInfo; // 下载之前的本地checksum文件
            Dictionary<string, CheckSumData> remoteInfo = m_RemoteFinalChecksumInfo; // 下载之后的本地checksum文件

            // Compared against the shipped table only, not the previous patch, so the saved file
            // always holds the full difference from the app build. Example: shipped a v1 with
            // remote a v2 saves a v2.
            List<CheckSumData> newLocalCheckSumFile = new List<CheckSumData>();
            foreach (var item in remoteInfo)
            {
                bool need_download = true;
                CheckSumData local;
                CheckSumData remote = item.Value;
                if (localInfo.TryGetValue(item.Key, out local))
                {
                    if (remote.version == local.version && remote.patchVersion == local.patchVersion)
                    {
                        need_download = false;
                    }
                }
                if (need_download)
                {
                    newLocalCheckSumFile.Add(remote);
                }
            }
            foreach (var item in localInfo)
            {
                // 不在最终列表中的文件会被删除
                if (!remoteInfo.ContainsKey(item.Key))
                {
                    // Files present in the shipped build but absent remotely are kept as records
                    // with -1 versions and zero checksums.
                    CheckSumData removeFile = new CheckSumData(item.Key, -1, 0, 0, -1, -1);
                    newLocalCheckSumFile.Add(removeFile);
                }
            }
            
            string checksumFileName = LOCAL_PATCH_DIR + CHECKSUM_FILENAME;
            CreateDirIfNotExist(Path.GetDirectoryName(checksumFileName));
            // FileMode.Create truncates, so the new list fully replaces any older checksum file.
            using (FileStream fs = new FileStream(checksumFileName, FileMode.Create))
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(fs, newLocalCheckSumFile);
                fs.Flush();
                fs.Close();
            }
            SetFileNoBackup(checksumFileName);

            // 保存本地version文件
            string localVersionFileName = LOCAL_PATCH_DIR + VERSION_FILENAME;
            CreateDirIfNotExist(Path.GetDirectoryName(localVersionFileName));

            // Uses the same "<game>p<patch>" format LoadLocalVersion parses, e.g. 125 and 3 give
            // "125p3".
            string localVersion = m_RemoteGameVersion + "p" + m_RemotePatchVersion;

            File.WriteAllText(localVersionFileName, localVersion, Encoding.ASCII);
            SetFileNoBackup(localVersionFileName);
            Debugger.LogOutput("patch version file content:" + localVersion);

            // StartUp runs GenPatchedDict right after this method returns.
            m_LocalGameVersion = m_RemoteGameVersion;
            m_LocalPatchVersion = m_RemotePatchVersion;
            TimeTracker.Instance.TraceEvent("UpdateVersion end");
        }
        #endregion    

        #region platform specific
        /*
         * 1. 拷贝资源，显示拷贝进度
         * 2. 解压Media文件到指定目录
         */
        public string GameCachePath { get { return Application.persistentDataPath + "/GameCache/"; } }

        /// <summary>
        /// Keeps the cache folder only when its version.txt equals the current GameVersion.
        /// Otherwise it deletes the folder and writes a fresh stamp, and errors are only logged.
        /// </summary>
        public void RemoveGameCacheIfNeeded()
        {
            bool needDelete = true;
            string path = GameCachePath + "version.txt";
            try
            {
                if (File.Exists(path))
                {
                    string cachedVersion = File.ReadAllText(path);
                    // The development build string never matches, so such builds wipe the cache on
                    // every call.
                    if (cachedVersion != "Development Build" && cachedVersion == GameVersion)
                    {
                        needDelete = false;
                    }
                }
            }
            catch (System.Exception)
            {
            }

            if (needDelete)
            {
                try
                {
                    string gameCachedPath = GameCachePath;
                    // delete all cached files
                    if (Directory.Exists(gameCachedPath))
                    {
                        Directory.Delete(gameCachedPath, true);
                    }
                    // re-creat version.txt now
                    Utilities.SafeCreateDirectory(path);
                    File.WriteAllText(path, GameVersion);
                    SetFileNoBackup(path);
                }
                catch (Exception e)
                {
                    Debugger.LogException(e);
                }
            }
        }

        /// <summary>
        /// Returns null on any read error, which callers treat as failure.
        /// </summary>
        private string[] ReadFileLines(string path)
        {
            string[] lines = null;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (System.Exception)
            {
                return null;
            }
            return lines;
        }
        #endregion

        #region  CopyResource
        /// <summary>
        /// Shared static folders for copied data. SyncLoad and Media sit under GameData, whose
        /// Version.txt marks a finished copy.
        /// </summary>
        public static string LOCALDATA_PATH = Application.persistentDataPath + "/GameData/";
        public static string SYNCLOAD_PATH = Application.persistentDataPath + "/GameData/SyncLoad/";
        public static string MEDIA_PATH = Application.persistentDataPath + "/GameData/Media/";

        public EnumCopySyncLoadFileStatus CopySyncLoadFileStatus { get; private set; }
        /// <summary>
        /// Read and written under _lockObject because the extraction thread sets status and result
        /// while the coroutine polls them.
        /// </summary>
        private EnumExtractOBBFileStatus _extractOBBFileStatus = EnumExtractOBBFileStatus.CopyFile;
        public EnumExtractOBBFileStatus ExtractOBBFileStatus {
            get
            {
                lock (_lockObject)
                {
                    return _extractOBBFileStatus;
                }
            }
            private set
            {
                lock (_lockObject)
                {
                    _extractOBBFileStatus = value;
                }
            }
        }

        public EnumCopySyncLoadFileResult CopySyncLoadFileResult { get; private set; }
        private EnumExtractOBBFileResult _extractOBBFileResult;
        public EnumExtractOBBFileResult ExtractOBBFileResult
        {
            get
            {
                lock (_lockObject)
                {
                    return _extractOBBFileResult;
                }
            }
            private set
            {
                lock (_lockObject)
                {
                    _extractOBBFileResult = value;
                }
            }
        }

        public float CopySyncLoadFileProgress { get; private set; }
        public float ExtractOBBFileProgress { get; private set; }

        public string SyncLoadPath { get { return SYNCLOAD_PATH; } }

        public string MediaPath { get { return MEDIA_PATH; } }

        public LocalData GetLocalData()
        {
            return this.m_LocalData;
        }

        /// <summary>
        /// Returns true unless streaming assets hold a Version.txt exactly equal to the build
        /// version. A development build always returns true.
        /// </summary>
        public bool NeedExtractOBBResources()
        {
            bool ret = true;
            string versionFile = Utilities.GetStreamingAssetsPath() + "/Version.txt";
            if (CClientVersion.g_VersionInfo != "Development Build" && File.Exists(versionFile))
            {
                string version = File.ReadAllText(versionFile, System.Text.Encoding.UTF8);
                if (version == CClientVersion.g_VersionInfo)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same test as above, against the GameData stamp written at the end of
        /// CopySyncLoadResource_New.
        /// </summary>
        public bool NeedCopySyncLoadResource()
        {
            bool ret = true;
            string versionFile = LOCALDATA_PATH + "Version.txt";
            if (CClientVersion.g_VersionInfo != "Development Build" && File.Exists(versionFile))
            {
                string version = File.ReadAllText(versionFile, System.Text.Encoding.UTF8);
                if (version == CClientVersion.g_VersionInfo)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// One-element arrays shared with lzip.decompress_File for progress. Index 0 of
        /// _OBBFilesProgress is read each frame to compute ExtractOBBFileProgress.
        /// </summary>
        private int _totalOBBFileCount = 0;
        private readonly object _lockObject = new object();
        private int[] _OBBFilesProgress = new int[1];
        private int[] _OBBBytesProgress = new int[1];

    /// <summary>
    /// 内网OBB文件解压
    /// </summary>
    /// <param name="obbPath"></param>
    /// <returns></returns>
        public IEnumerator ExtractOBBResources(string obbPath)
        {
            yield return null;

            ExtractOBBFileStatus = EnumExtractOBBFileStatus.CopyFile;

            // 检查磁盘空间，不足100M，返回错误
            int needFreeSize = 100; //100MB
            // The free space value is cast to int before the check below.
            int freeSize = (int)AndroidUtility.GetFreeDiskSpace_Internal();
            Debug.LogFormat("!!! internal free size: {0}", freeSize);
            // freeSize + 1 > 0.00001 holds for any freeSize of 0 or more, so a reported -1 skips
            // the check. Example: 250 is below 300 and fails, while 400 proceeds.
            if (freeSize + 1 > 0.00001f && freeSize < needFreeSize + 200)//200 is the train size.
            {
                ExtractOBBFileStatus = EnumExtractOBBFileStatus.Done;
                ExtractOBBFileResult = EnumExtractOBBFileResult.NoMoreDiskSpace;
                yield break;
            }
            // A count of zero or less means the archive cannot be used, so extraction is marked
            // failed before any thread starts.
            _totalOBBFileCount = (int)lzip.getTotalFiles(obbPath);
            if (_totalOBBFileCount <= 0)
            {
                ExtractOBBFileStatus = EnumExtractOBBFileStatus.Done;
                ExtractOBBFileResult = EnumExtractOBBFileResult.Failed;
                yield break;
            }

            string extractPath = Utilities.GetOBBExtractPath();

            // A previous assets folder is deleted first; failures are only logged, and extraction
            // still goes ahead.
            try
            {
                string extractPathAssets = extractPath + "/assets";
                if (Directory.Exists(extractPathAssets))
                    Directory.Delete(extractPathAssets, true);
            }
            catch(Exception e)
            {
                Debug.LogException(e);
            }

            // The worker sets result before status, so when the poll loop sees Done the result is
            // already final. A return of 1 counts as success.
            Thread thread = new Thread(() => {
                // 新版本解压缩直接全解压
                int iret = lzip.decompress_File(obbPath, extractPath, _OBBFilesProgress, null, _OBBBytesProgress, null);
                if(iret == 1)
                {
                    ExtractOBBFileResult = EnumExtractOBBFileResult.Succeeded;
                    ExtractOBBFileStatus = EnumExtractOBBFileStatus.Done;
                }
                else
                {
                    ExtractOBBFileResult = EnumExtractOBBFileResult.Failed;
                    ExtractOBBFileStatus = EnumExtractOBBFileStatus.Done;
                }
            });

            // Set before Start: if the thread finished first, this line would overwrite its Done
            // and the poll loop would never end.
            ExtractOBBFileStatus = EnumExtractOBBFileStatus.Copying;
            thread.Start();

            while (ExtractOBBFileStatus == EnumExtractOBBFileStatus.Copying)
            {
                yield return null;
                // Example: 30 of 120 files gives 0.25.
                ExtractOBBFileProgress = _OBBFilesProgress[0] / (float) _totalOBBFileCount;
            }

            // The stamp is written only after success, so NeedExtractOBBResources keeps returning
            // true after a failed run.
            if (ExtractOBBFileStatus == EnumExtractOBBFileStatus.Done && ExtractOBBFileResult == EnumExtractOBBFileResult.Succeeded)
            {
                File.WriteAllText(Utilities.GetStreamingAssetsPath() + "/Version.txt", CClientVersion.g_VersionInfo);
                ExtractOBBFileProgress = 1;
            }
        }

        /// <summary>
        /// Copies the FMOD list, then the video list, reads both, and copies every sync-load, FMOD
        /// and video file in one native batch. It stamps GameData/Version.txt only after everything
        /// succeeds.
        /// </summary>
        public IEnumerator  CopySyncLoadResource_New(MonoBehaviour obj)
        {
            TimeTracker.Instance.TraceEvent("CopySyncLoadResource_New begin");
            CopySyncLoadFileStatus = EnumCopySyncLoadFileStatus.CopyFile;
            CreateDirIfNotExist(LOCALDATA_PATH);
            CreateDirIfNotExist(MediaPath);
            CreateDirIfNotExist(SyncLoadPath);
            
            List<string> srcs = new List<string>();
            List<string> dsts = new List<string>();

            Dictionary<string, CheckSumData> info = null;

            // A failed shipped bundle yields an empty table, and the copy then runs with no
            // sync-load files.
            string url = Utilities.GetStreamingAssetsPath() + "/" + CHECKSUM_BUNDLE_NAME;
            // 内置整包信息
            yield return obj.StartCoroutine(LoadChecksumAssetFromPath(url,
                (dict, _) => { info = dict; },
                () => { info = new Dictionary<string, CheckSumData>(); }));

            // 检查磁盘空间，不足100M，返回错误
            int needFreeSize = 100; //100MB
            int freeSize = NativeUtility.GetFreeDiskSpace();
            if (freeSize + 1 > 0.00001f && freeSize < needFreeSize + 200)//200 is the train size.
            {
                CopySyncLoadFileStatus = EnumCopySyncLoadFileStatus.Done;
                CopySyncLoadFileResult = EnumCopySyncLoadFileResult.NoMoreDiskSpace;
                yield break;
            }

            // The FMOD list is copied and read first because its lines name the further media
            // files to copy.
            srcs.Add("FMOD_bank_list.txt");
            dsts.Add(MediaPath + "FMOD_bank_list.txt");
            bool fmodExist = false;

            //Replace with native function
            //指定读取文件，老版本开销比较大，优化步骤 解压包 =》 校检 =》 加载
            NativeUtility.StartCopyFileProcess(srcs.ToArray(), dsts.ToArray());

            float progress = 0;
            // Native progress runs from 0 to 1, and a negative value means failure. The loop waits
            // a frame between reads until either happens.
            while (progress >= 0.0 && progress < 1.0)
            {
                progress = NativeUtility.GetCopyFilesProgress();
                yield return null;
            }
            if (progress >= 1.0)
            {
                fmodExist = true;
                Debugger.LogOutput("CopySyncLoadResource copy file success: FMOD_bank_list.txt");
            }
            else
            {
                string error = NativeUtility.GetCopyFilesErrorInfo();
                Debugger.LogOutput("CopySyncLoadResource write file failed: FMOD_bank_list.txt, Error Info: " + error);
                CopySyncLoadFileResult = EnumCopySyncLoadFileResult.Failed;
                CopySyncLoadFileStatus = EnumCopySyncLoadFileStatus.Done;
                yield break;
            }

            string[] lines = null;
            if (fmodExist)
            {
                lines = ReadFileLines(MediaPath + "FMOD_bank_list.txt");
                if (lines == null)
                {
                    CopySyncLoadFileStatus = EnumCopySyncLoadFileStatus.Done;
                    CopySyncLoadFileResult = EnumCopySyncLoadFileResult.Failed;
                    yield break;
                }
            }

            //需要先解压VIDEO_list.txt
            srcs.Clear();
            // The same single lists are reused for each native copy call, so they are cleared
            // before the next batch is built.
            dsts.Clear();
            srcs.Add("VIDEO_list.txt");
            dsts.Add(MediaPath + "VIDEO_list.txt");
            bool videoExist = false;

            //指定读取文件，老版本开销比较大，优化步骤 解压包 =》 校检 =》 加载
            NativeUtility.StartCopyFileProcess(srcs.ToArray(), dsts.ToArray());

            float video_progress = 0;
            while (video_progress >= 0.0 && video_progress < 1.0)
            {
                video_progress = NativeUtility.GetCopyFilesProgress();
                yield return null;
            }
            if (video_progress >= 1.0)
            {
                videoExist = true;
                Debugger.LogOutput("CopySyncLoadResource copy file success: VIDEO_list.txt");
            }
            else
            {
                string error = NativeUtility.GetCopyFilesErrorInfo();
                Debugger.LogOutput("CopySyncLoadResource write file failed: VIDEO_list.txt, Error Info: " + error);
                CopySyncLoadFileResult = EnumCopySyncLoadFileResult.Failed;
                CopySyncLoadFileStatus = EnumCopySyncLoadFileStatus.Done;
                yield break;
            }

            string[] video_lines = null;
            if (videoExist)
            {
                video_lines = ReadFileLines(MediaPath + "VIDEO_list.txt");
                if (video_lines == null)
                {
                    CopySyncLoadFileStatus = EnumCopySyncLoadFileStatus.Done;
                    CopySyncLoadFileResult = EnumCopySyncLoadFileResult.Failed;
                    yield break;
                }
            }

            srcs.Clear();
            dsts.Clear();


            //复制剩余file
            List<string> syncload_files = new List<string>();

            foreach (KeyValuePair<string, CheckSumData> item in info)
            {
                // Only shipped entries under the sync-load prefix are copied, keeping their asset
                // path below SyncLoadPath.
                if (item.Key.StartsWith("assets/res/syncload/"))
                {
                    syncload_files.Add(item.Key);
                }
            }
            Debugger.LogOutput("CopySyncLoadResource write syncload file count:" + syncload_files.Count);
            foreach (var item in syncload_files)
            {
                srcs.Add(item);
                // Destination folders are created up front because the native copy is given file
                // paths only.
                CreateDirIfNotExist(Path.GetDirectoryName(SyncLoadPath + item));
                dsts.Add(SyncLoadPath + item);
            }

            if (fmodExist)
            {
                Debugger.LogOutput("CopySyncLoadResource write fmod file count:" + lines.Length);
                foreach (string line in lines)
                {
                    srcs.Add(line);
                    CreateDirIfNotExist(Path.GetDirectoryName(MediaPath + line));
                    dsts.Add(MediaPath + line);
                }
            }

            if (videoExist)
            {
                Debugger.LogOutput("CopySyncLoadResource write video file count:" + video_lines.Length);
                foreach (string line in video_lines)
                {
                    srcs.Add(line);
                    CreateDirIfNotExist(Path.GetDirectoryName(MediaPath + line));
                    dsts.Add(MediaPath + line);
                }
            }
            // 检查磁盘空间，不足100M，返回错误
            freeSize = NativeUtility.GetFreeDiskSpace();
            // Checked again just before the bulk copy, with the same 300 threshold and the same
            // skip when -1 is reported.
            if (freeSize + 1 > 0.00001f && freeSize < needFreeSize + 200)//200 is the train size.
            {
                CopySyncLoadFileStatus = EnumCopySyncLoadFileStatus.Done;
                CopySyncLoadFileResult = EnumCopySyncLoadFileResult.NoMoreDiskSpace;
                yield break;
            }

            CopySyncLoadFileStatus = EnumCopySyncLoadFileStatus.Copying;
            NativeUtility.StartCopyFileProcess(srcs.ToArray(), dsts.ToArray());

            progress = 0;
            while (progress >= 0.0 && progress < 1.0)
            {
                progress = NativeUtility.GetCopyFilesProgress();
                CopySyncLoadFileProgress = progress;
                yield return null;
            }
            if (progress >= 1.0)
            {
                Debugger.LogOutput("CopySyncLoadResource copy media files done!");
            }
            else
            {
                string error = NativeUtility.GetCopyFilesErrorInfo();
                Debugger.LogOutput("CopySyncLoadResource write file Failed, Error Info: " + error);
                CopySyncLoadFileResult = EnumCopySyncLoadFileResult.Failed;
                CopySyncLoadFileStatus = EnumCopySyncLoadFileStatus.Done;
                yield break;
            }

            Debugger.LogOutput("WriteAllText version file to gamedata fold...");
            // Written last, so NeedCopySyncLoadResource only stops asking for a copy after a
            // complete run.
            File.WriteAllText(LOCALDATA_PATH + "Version.txt", CClientVersion.g_VersionInfo);
            SetFileNoBackup(LOCALDATA_PATH + "Version.txt");

            CopySyncLoadFileStatus = EnumCopySyncLoadFileStatus.Done;
            CopySyncLoadFileResult = EnumCopySyncLoadFileResult.Succeeded;
            TimeTracker.Instance.TraceEvent("CopySyncLoadResource_New end");
        }
        #endregion

        #region Load Build Config
        /// <summary>
        /// 获取应用属性，，仅限打包时操作
        /// </summary>
        /// <param name="key">from m_BuildConfig</param>
        /// <returns>目标属性值</returns>
        public string GetBuildConfig(string key)
        {
            // Logs an error on every missing key, including keys that callers treat as optional.
            // It throws if LoadBuildConfig has not created the table yet.
            string result;
            if (m_BuildConfig.TryGetValue(key, out result))
            {
                return result;
            }
            Debugger.LogErrorFormat("buildConfig has no this key:{0}", key);
            return string.Empty;
        }

        /// <summary>
        /// 获取应用属性，，仅限打包时操作
        /// </summary>
        /// <param name="key">from m_BuildConfig</param>
        /// <param name="val">默认值</param>
        /// <returns>目标属性值</returns>
        public string GetBuildConfigWithDefaultValue(string key, string val)
        {
            // An empty string from a missing key falls back to val. Example: no "patch_url" key
            // returns the built-in patch base.
            string result = GetBuildConfig(key);
            return string.IsNullOrEmpty(result) ? val : result;
        }

        private LocalData m_LocalData;

        /// <summary>
        /// Uses the saved "UserLocalData" JSON when present, or a fresh LocalData otherwise. It
        /// invokes action exactly once in both cases.
        /// </summary>
        public IEnumerator LoadLocalData(Action action)
        {
            TimeTracker.Instance.TraceEvent("LoadLocalData begin");
            LocalData data = new LocalData();
            if (PlayerPrefs.HasKey("UserLocalData"))
            {
                string content = PlayerPrefs.GetString("UserLocalData");
                try
                {
                    // Unparsable JSON keeps the default instance created above.
                    data = JsonConvert.DeserializeObject<LocalData>(content);
                }
                catch
                {
                    // do nothing
                }

                m_LocalData = data;
                if (action != null)
                {
                    action();
                }

            }
            else
            {
                // Runs AsyncLocalConfig as a nested enumerator, so the callback runs before this
                // coroutine's next step.
                yield return this.AsyncLocalConfig(d =>
                {
                    m_LocalData = d;
                    if (action != null)
                    {
                        action();
                    }
                });
            }

            TimeTracker.Instance.TraceEvent("LoadLocalData end");
        }

        /// <summary>
        /// Hands a new default LocalData to the callback at once, then yields a single frame.
        /// </summary>
        IEnumerator AsyncLocalConfig(Action<LocalData> action)
        {
            LocalData data = new LocalData();
            if (action != null)
            {
                action(data);
            }
            yield return null;
        }

        private Dictionary<string, object> m_GameConst;
        /// <summary>
        /// 加载游戏属性配置 
        /// </summary>
        /// <returns></returns>
        public IEnumerator LoadGameConst()
        {
            // Reads GameConst.txt from streaming assets as a JSON object. A read error leaves
            // content empty before parsing.
            TimeTracker.Instance.TraceEvent("LoadGameConst begin");
            m_GameConst = new Dictionary<string, object>();

            string content = string.Empty;
            using (WWW www = new WWW(PluginCommonInfo.WWW_PREFIX + Utilities.GetStreamingAssetsPath() + "/GameConst.txt"))
            {
                yield return www;
                if (string.IsNullOrEmpty(www.error))
                {
                    content = www.text;
                }
            }
            m_GameConst = JsonConvert.DeserializeObject<Dictionary<string, object>>(content);
            yield return null;
            TimeTracker.Instance.TraceEvent("LoadGameConst end");
        }

        /// <summary>
        /// 获取GameConst相关Int值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public int GetGameConst_Int(string key)
        {
            // Convert.ToInt32 accepts the integer, number or numeric string JSON produces.
            // Example: 12 or "12" gives 12, a missing key gives 0, and text that is not a number
            // throws.
            if (m_GameConst != null)
            {
                if (m_GameConst.ContainsKey(key))
                {
                    return Convert.ToInt32(m_GameConst[key]);
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取GameConst相关string值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetGameConst_String(string key)
        {
            if (m_GameConst != null)
            {
                if (m_GameConst.ContainsKey(key))
                {
                    return Convert.ToString(m_GameConst[key]);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Replaced on each LoadLocalIPConfig call. GetLocalIPConfigData returns string.Empty for a
        /// missing key or a null table.
        /// </summary>
        private Dictionary<string, string> m_IPConfig;
        public string GetLocalIPConfigData(string key)
        {
            string result = string.Empty;
            if (m_IPConfig != null && m_IPConfig.TryGetValue(key, out result))
            {
                return result;
            }
            return string.Empty;
        }

        /// <summary>
        /// The persistent copy written by SaveIPConfig wins over the shipped one. A failed shipped
        /// read leaves an empty table.
        /// </summary>
        public IEnumerator LoadLocalIPConfig()
        {
            m_IPConfig = new Dictionary<string, string>();
            string fileName = "/IPConfig.txt";
            string content = string.Empty;
            if (File.Exists(Application.persistentDataPath + fileName))
            {
                try
                {
                    content = File.ReadAllText(Application.persistentDataPath + fileName);
                }
                catch (System.Exception e)
                {
                    Debugger.LogErrorFormat("faile to load IPConfig.txt: {0}, e.Message: {1}", Application.persistentDataPath + fileName, e.Message);
                }
            }

            if (string.IsNullOrEmpty(content))
            {
                WWW www = new WWW(PluginCommonInfo.WWW_PREFIX + Utilities.GetStreamingAssetsPath() + fileName);

                yield return www;

                if (!string.IsNullOrEmpty(www.error))
                {
                    www.Dispose();
                    yield break;
                }

                content = www.text;
                www.Dispose();
                www = null;
            }

            if (!string.IsNullOrEmpty(content))
            {
                // Malformed JSON makes JsonConvert throw out of the coroutine.
                m_IPConfig = JsonConvert.DeserializeObject<Dictionary<string, string>>(content);
            }
        }

        /// <summary>
        /// Overwrites the persistent copy, which LoadLocalIPConfig reads first next time.
        /// </summary>
        public void SaveIPConfig(Dictionary<string, string> data)
        {
            string fileName = "/IPConfig.txt";
            string content = JsonConvert.SerializeObject(data);
            File.WriteAllText(Application.persistentDataPath + fileName, content);
        }

        /// <summary>
        /// Null until LoadBuildConfig runs. GetBuildConfig and StartUp both dereference it
        /// directly.
        /// </summary>
        private Dictionary<string, string> m_BuildConfig;

        /// <summary>
        /// A failed read leaves an empty table. Every lookup then logs an error, and the URL
        /// getters fall back to their built-in templates.
        /// </summary>
        public IEnumerator LoadBuildConfig()
        {
            TimeTracker.Instance.TraceEvent("LoadBuildConfig begin");
            m_BuildConfig = new Dictionary<string, string>();
            string path = PluginCommonInfo.WWW_PREFIX + Utilities.GetStreamingAssetsPath() + "/build_config.txt";
            WWW www = new WWW(path);

            yield return www;

            if (!string.IsNullOrEmpty(www.error))
            {
                Debugger.LogError(string.Format("~~~~LoadBuildConfig Fail!\r\nFilePath: {0}; Error: {1}", path, www.error));
                www.Dispose();
                yield break;
            }
            
            m_BuildConfig = ParseBuildConfig(www.text);
            www.Dispose();
            www = null;
            TimeTracker.Instance.TraceEvent("LoadBuildConfig end");
        }

        private Dictionary<string, string> ParseBuildConfig(string content)
        {
            Dictionary<string, string> buildConfig = new Dictionary<string, string>();
            // Splitting on '\n' and trimming each line also drops a trailing '\r', so CRLF files
            // parse the same.
            string[] lines = content.Split('\n');
            if (lines != null)
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i].Trim();
                    if (line.Length <= 0)
                    {
                        continue;
                    }

                    // Lines with no '=', a leading '=' or nothing after '=' are skipped. Example:
                    // "a = b=c" gives key "a" and value "b=c".
                    int index = line.IndexOf('=');
                    if (index <= 0)
                    {
                        continue;
                    }
                    if (index + 1 >= line.Length)
                    {
                        continue;
                    }
                    string key = line.Substring(0, index).Trim();
                    string value = line.Substring(index + 1).Trim();
                    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                    {
                        // A key that appears twice makes Add throw, which ends LoadBuildConfig
                        // before m_BuildConfig is assigned.
                        buildConfig.Add(key, value);
                    }
                }
            }
            return buildConfig;
        }
        #endregion Load Build Config

        public void RemoveFile(string filename)
        {
            try
            {
                // Paths are relative to the persistent data folder, and any exception is
                // swallowed.
                filename = Application.persistentDataPath + "/" + filename;
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
            }
            catch
            {
            }
        }

        public void RemoveDir(string dir)
        {
            try
            {
                // StartUp passes "patch", which is the same folder as LOCAL_PATCH_DIR. Errors are
                // swallowed, so a locked file can leave the folder partly deleted.
                dir = Application.persistentDataPath + "/" + dir;
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
            catch
            {
            }
        }

        private static void SetFileNoBackup(string path)
        {
        }

        /// <summary>
        /// Uses the bundle from an asset-bundle handler when it has one. It returns null when that
        /// handler produced no bundle, and otherwise loads a bundle from the raw downloaded bytes.
        /// </summary>
        public static AssetBundle AssetBundleFromWWW(UnityWebRequest www)
        {
            // 尝试用自定义方式获取
            DownloadHandlerAssetBundle handler = www.downloadHandler as DownloadHandlerAssetBundle;
            AssetBundle bundle = handler != null ? handler.assetBundle : null;
            if (bundle != null)
            {
                return bundle;
            }
            else if (handler != null)
            {
                return null;
            }
            else
            {
                // 自动回退
                return AssetBundle.LoadFromMemory(www.downloadHandler.data);
            }
        }
    }
}
