/*
 * The client build number, written at build time; "Development Build" skips patching.
 */
public static class CClientVersion
{
    public static string g_VersionInfo = "1";
}
