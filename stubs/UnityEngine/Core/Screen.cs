// Stand-in for the Unity engine: Screen and SystemInfo, plain settable values.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 160f;
        public static int sleepTimeout { get; set; } = -2;
        public static bool fullScreen { get; set; } = true;

        /// <summary>
        /// Width and height change at once here; Unity switches resolution only after the current
        /// frame.
        /// </summary>
        public static void SetResolution(int w, int h, bool full)
        {
            width = w;
            height = h;
            fullScreen = full;
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class SystemInfo
    {
        public static string deviceModel { get; set; } = "StandIn Device";
        public static string deviceName { get; set; } = "standin";
        public static string deviceUniqueIdentifier { get; set; } = "00000000000000000000000000000000";
        public static string operatingSystem { get; set; } = "Linux";
        public static string processorType { get; set; } = "generic";
        public static int processorCount { get; set; } = 4;
        public static int systemMemorySize { get; set; } = 4096;
        public static int graphicsMemorySize { get; set; } = 1024;
        public static string graphicsDeviceName { get; set; } = "StandIn GPU";
        public static string graphicsDeviceVendor { get; set; } = "StandIn";
        public static string graphicsDeviceVersion { get; set; } = "1.0";
        public static bool supportsGyroscope { get; set; }
        public static bool supportsAccelerometer { get; set; }
    }
}

namespace UnityEngine
{
    public static class ScreenCapture
    {
        public static string LastScreenshot { get; private set; }

        /// <summary>
        /// Unlike Unity, writes no PNG and only records the name; the superSize overload ignores
        /// its factor.
        /// </summary>
        public static void CaptureScreenshot(string filename)
        {
            LastScreenshot = filename;
        }

        public static void CaptureScreenshot(string filename, int superSize)
        {
            LastScreenshot = filename;
        }
    }
}
