/*
 * The operating system the game runs on.
 */
public enum EnumOSType
{
    Unknown,
    Android,
    IOS,
}
