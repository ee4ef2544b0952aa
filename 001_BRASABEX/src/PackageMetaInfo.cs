/*
 * Package layout of a checksum list: how many recent patches have packages of their own, and the
 * file-count and size limits of the recent and old packages.
 */
using System;

[Serializable]
public struct PackageMetaInfo
{
    public int recentPatchCount;
    public int recentMaxFile;
    public int recentMaxSize;
    public int oldMaxFile;
    public int oldMaxSize;
}
