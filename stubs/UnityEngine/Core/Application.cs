// Stand-in for the Unity engine: Application, with paths and platform as settings the host or a test sets.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
        Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public enum ThreadPriority
    {
        Low = 0,
        BelowNormal = 1,
        Normal = 2,
        High = 4
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        static string s_dataPath;
        static string s_persistentDataPath;
        static string s_streamingAssetsPath;
        static string s_temporaryCachePath;

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;
        public static event Action<bool> focusChanged;

        public static string dataPath
        {
            get { return s_dataPath ?? Path.Combine(Environment.CurrentDirectory, "Data"); }
            set { s_dataPath = value; }
        }

        public static string streamingAssetsPath
        {
            get { return s_streamingAssetsPath ?? Path.Combine(dataPath, "StreamingAssets"); }
            set { s_streamingAssetsPath = value; }
        }

        public static string persistentDataPath
        {
            // Without a set value this falls back to a folder under the system temp directory,
            // which is created on every read. Unity instead gives a platform-specific folder.
            get { return Existing(s_persistentDataPath ?? Path.Combine(Path.GetTempPath(), "unity-standin", "persistent")); }
            set { s_persistentDataPath = value; }
        }

        public static string temporaryCachePath
        {
            get { return Existing(s_temporaryCachePath ?? Path.Combine(Path.GetTempPath(), "unity-standin", "cache")); }
            set { s_temporaryCachePath = value; }
        }

        // The engine guarantees these folders exist.
        static string Existing(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        public static bool isEditor
        {
            get { return platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.LinuxEditor; }
        }

        public static bool isMobilePlatform
        {
            get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; }
        }

        public static bool isPlaying { get; set; } = true;
        public static bool isFocused { get; set; } = true;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static string version { get; set; } = "1.0";
        public static string unityVersion { get; set; } = "2017.4.0f1";
        public static string identifier { get; set; } = "com.example.game";
        public static string bundleIdentifier { get { return identifier; } }
        public static string productName { get; set; } = "Game";
        public static string companyName { get; set; } = "";
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;
        public static string advertisingIdentifier { get; set; }

        public static readonly List<string> OpenedURLs = new List<string>();

        /// <summary>
        /// The URL is only appended to OpenedURLs for inspection, whereas Unity hands it to the
        /// system to open, usually in a browser.
        /// </summary>
        public static void OpenURL(string url)
        {
            OpenedURLs.Add(url);
        }

        public static void Quit()
        {
            if (EngineLoop.QuitRequested)
            {
                return;
            }
            EngineLoop.QuitRequested = true;
            if (quitting != null)
            {
                quitting();
            }
            EngineLoop.Broadcast("OnApplicationQuit", null);
        }

        /// <summary>
        /// exitCode is ignored here, whereas Unity passes it on as the process exit code on players
        /// that support it.
        /// </summary>
        public static void Quit(int exitCode)
        {
            Quit();
        }

        public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback delegateMethod)
        {
            string id = advertisingIdentifier;
            EngineLoop.s_pollers.Add(() =>
            {
                delegateMethod(id ?? "", id != null, id == null ? "advertising identifier unavailable" : null);
                return true;
            });
            return true;
        }

        internal static void RaiseFocus(bool focus)
        {
            isFocused = focus;
            if (focusChanged != null)
            {
                focusChanged(focus);
            }
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback main = logMessageReceived, threaded = logMessageReceivedThreaded;
            try
            {
                if (main != null)
                {
                    main(condition, stackTrace, type);
                }
                if (threaded != null)
                {
                    threaded(condition, stackTrace, type);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }

        internal static void ResetAll()
        {
            OpenedURLs.Clear();
            isFocused = true;
        }
    }
}
