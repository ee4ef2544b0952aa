// Stand-in for the AppLovin SDK (old static API): AppLovin.
public static class AppLovin
{
    /// <summary>
    /// Only records what it is given: InitializeSdk sets a flag and starts nothing.
    /// </summary>
    public static bool Initialed { get; private set; }
    public static string HasUserConsent { get; private set; }
    public static string IsAgeRestrictedUser { get; private set; }

    public static void InitializeSdk()
    {
        Initialed = true;
    }

    public static void SetHasUserConsent(string hasUserConsent)
    {
        HasUserConsent = hasUserConsent;
    }

    public static void SetIsAgeRestrictedUser(string isAgeRestrictedUser)
    {
        IsAgeRestrictedUser = isAgeRestrictedUser;
    }
}
