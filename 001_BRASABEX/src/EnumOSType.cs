/*
 * The operating system the game runs on.
 */
public enum EnumOSType
{
}
