// Stand-in for the lzip native zip plugin: counting and extracting zip entries through System.IO.Compression.
using System;
using System.IO;
using System.IO.Compression;

public static class lzip
{
    static ZipArchive Open(string zipArchive, byte[] FileBuffer)
    {
        Stream s = FileBuffer != null ? new MemoryStream(FileBuffer) : (Stream)File.OpenRead(zipArchive);
        return new ZipArchive(s, ZipArchiveMode.Read, false);
    }

    // The number of files (not folders) in the archive, or -1 when it can't be read.
    public static int getTotalFiles(string zipArchive, byte[] FileBuffer = null)
    {
        try
        {
            using (ZipArchive zip = Open(zipArchive, FileBuffer))
            {
                int n = 0;
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (!IsFolder(e))
                    {
                        n++;
                    }
                }
                return n;
            }
        }
        catch (Exception)
        {
            return -1;
        }
    }

    // Extracts every entry under outPath. progress[0] counts the files written, proc[0] the bytes written.
    // Returns 1 on success, -1 when the archive can't be read, -2 when an entry can't be written.
    public static int decompress_File(string zipArchive, string outPath, int[] progress, byte[] FileBuffer = null, int[] proc = null, string password = null)
    {
        // The password argument is never read in this stub, whereas the lzip plugin uses it to
        // open encrypted entries.
        ZipArchive zip;
        try
        {
            zip = Open(zipArchive, FileBuffer);
        }
        catch (Exception)
        {
            return -1;
        }
        using (zip)
        {
            string root = Path.GetFullPath(outPath).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
            try
            {
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    string dest = Path.GetFullPath(Path.Combine(root, e.FullName));
                    if (!dest.StartsWith(root, StringComparison.Ordinal))
                    {
                        return -2;
                    }
                    if (IsFolder(e))
                    {
                        Directory.CreateDirectory(dest);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    using (Stream src = e.Open())
                    using (FileStream dst = File.Create(dest))
                    {
                        byte[] buf = new byte[81920];
                        int read;
                        while ((read = src.Read(buf, 0, buf.Length)) > 0)
                        {
                            dst.Write(buf, 0, read);
                            if (proc != null && proc.Length > 0)
                            {
                                proc[0] += read;
                            }
                        }
                    }
                    if (progress != null && progress.Length > 0)
                    {
                        progress[0]++;
                    }
                }
            }
            catch (Exception)
            {
                return -2;
            }
        }
        return 1;
    }

    static bool IsFolder(ZipArchiveEntry e)
    {
        return e.FullName.EndsWith("/") || e.FullName.EndsWith("\\");
    }
}
