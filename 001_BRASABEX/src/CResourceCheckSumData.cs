/*
 * Holds per-file checksum records and a Unity asset that stores package info plus a serialized
 * list of them. Records compare by file name alone, ignoring case, so sorting a list orders it by
 * name.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

[Serializable]
public struct CheckSumData : IComparable<CheckSumData>
{
    public string filename;
    public int filesize;
    public ulong checksum1;
    public ulong checksum2;
    public int version;
    public int patchVersion;

    public CheckSumData(string filename, int filesize, ulong checksum1, ulong checksum2, int version, int patchVersion)
    {
        this.filename = filename;
        this.filesize = filesize;
        this.checksum1 = checksum1;
        this.checksum2 = checksum2;
        this.version = version;
        this.patchVersion = patchVersion;
    }

    public bool IsDeleted
    {
        get
        {
            // A record is deleted only when all five fields hold these marker values together; if
            // any one differs, it is a live entry.
            return filesize == -1 && checksum1 == 0 && checksum2 == 0 && version == -1 && patchVersion == -1;
        }
    }

    public int CompareTo(CheckSumData other)
    {
        return String.Compare(filename, other.filename, StringComparison.OrdinalIgnoreCase);
    }
};

public class CResourceCheckSumData : ScriptableObject
{
	[SerializeField]
    public PackageMetaInfo packageMetaInfo;

    [SerializeField]
    public List<CheckSumData> GlobalData = new List<CheckSumData>();
}
