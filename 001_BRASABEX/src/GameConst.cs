/// <summary>
/// Three fixed integer sizes kept as compile-time constants for startup code.
/// </summary>
public class GameConst
{
    public const int ANDROID_OBB_COPY_FILES_SIZE = 100;

    public const int ANDROID_FIRST_LAUNCH_COPY_FILES_SIZE = 100;

    public const int MINIMUM_SPACE_REQUIRED = 200;
}
