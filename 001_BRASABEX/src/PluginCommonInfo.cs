/*
 * Values shared by the platform plugins. WWW_PREFIX turns a plain streaming-assets path into a
 * URL that WWW can read; a path that already is a URL needs none.
 */
public static class PluginCommonInfo
{
    public static string WWW_PREFIX
    {
        get { return Utilities.GetStreamingAssetsPath().Contains("://") ? string.Empty : "file://"; }
    }
}
