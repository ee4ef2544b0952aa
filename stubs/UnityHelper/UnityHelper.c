/* Stand-in for the native UnityHelper library: LoadGame takes the game code blob and reads nothing out of it. */
int LoadGame(const void *code, int size, int buildType, const char *version)
{
    return code != 0 && size > 0 && (buildType == 2 || buildType == 3) && version != 0;
}
