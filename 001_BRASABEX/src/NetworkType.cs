/*
 * The kinds of network connection the device reports, numbered as CAppClient.GetNetworkState
 * numbers them.
 */
public enum NetworkType
{
    NT_NONE = 0,
    NT_MOBILE = 1,
    NT_WIFI = 2
}
