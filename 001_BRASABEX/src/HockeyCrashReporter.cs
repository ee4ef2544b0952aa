/*
 * The crash-report service's entry point. It answers the package channel the build was made for,
 * which the Android package declares and the game's Java utility reads; elsewhere the channel is
 * empty. The answer is read once.
 */
public class HockeyCrashReporter
{
    private static HockeyCrashReporter s_Instance;
    private string m_PackageChannel;

    public static HockeyCrashReporter Instance
    {
        get
        {
            if (s_Instance == null)
                s_Instance = new HockeyCrashReporter();
            return s_Instance;
        }
    }

    public string GetPackageChannel()
    {
        if (m_PackageChannel == null)
            m_PackageChannel = PlatformAndroidPlugins.Instance.CallStaticResult<string>("com.zenvalor.tools.Utility", "GetPackageChannel", new object[0]) ?? string.Empty;
        return m_PackageChannel;
    }
}
