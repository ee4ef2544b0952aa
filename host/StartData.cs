// The start data in its runnable form: text copied as it is (ports replaced when asked), every folder named
// *.assetbundle zipped into a bundle of the engine stand-in's format (entry names = asset names).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Host
{
    /// <summary>
    /// Turns the repository's shipped folders into what the program and the patch server read.
    /// </summary>
    public static class StartData
    {
        public const string BundleSuffix = ".assetbundle";

        // The repository: searched upwards from the program and from the working folder, else where the host was built.
        public static string FindRepository()
        {
            // Tries the program's folder, then the working folder, walking each upward to the
            // file-system root; the first folder holding 001_BRASABEX/Assets/StreamingAssets is
            // taken.
            foreach (string start in new[] { AppContext.BaseDirectory, Environment.CurrentDirectory })
            {
                for (string dir = Path.GetFullPath(start); dir != null; dir = Path.GetDirectoryName(dir))
                {
                    if (Directory.Exists(ShippedStreamingAssets(dir)))
                    {
                        return dir;
                    }
                }
            }
            // Fallback: a RepositoryRoot metadata attribute on this assembly, used only if that
            // folder also holds the shipped StreamingAssets.
            foreach (AssemblyMetadataAttribute a in typeof(StartData).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>())
            {
                if (a.Key == "RepositoryRoot" && Directory.Exists(ShippedStreamingAssets(a.Value)))
                {
                    return Path.GetFullPath(a.Value);
                }
            }
            throw new DirectoryNotFoundException("001_BRASABEX/Assets/StreamingAssets not found");
        }

        public static string ShippedStreamingAssets(string repo)
        {
            return Path.Combine(repo, "001_BRASABEX", "Assets", "StreamingAssets");
        }

        public static string PatchFolderSource(string repo)
        {
            return Path.Combine(repo, "host", "PatchServer");
        }

        // The patch server's port from version_url in build_config.txt.
        public static int HttpPort(string streamingAssets)
        {
            Match m = Regex.Match(File.ReadAllText(Path.Combine(streamingAssets, "build_config.txt")), @"version_url\s*=\s*http://[^:/]+:(\d+)/");
            return m.Success ? int.Parse(m.Groups[1].Value) : 80;
        }

        // The game server's port from server_port in IPConfig.txt.
        public static int GamePort(string streamingAssets)
        {
            // Only a quoted number matches, as in "server_port": "7000", which gives 7000;
            // anything else gives 0.
            Match m = Regex.Match(File.ReadAllText(Path.Combine(streamingAssets, "IPConfig.txt")), "\"server_port\"\\s*:\\s*\"(\\d+)\"");
            return m.Success ? int.Parse(m.Groups[1].Value) : 0;
        }

        // Writes source into target (emptied first); replacements apply to text (.txt/.lua/.json/.asset/.prefab).
        public static void Build(string source, string target, IDictionary<string, string> replacements)
        {
            // Deleting the target first keeps files left over from an earlier build from surviving
            // into the new one.
            if (Directory.Exists(target))
            {
                Directory.Delete(target, true);
            }
            Directory.CreateDirectory(target);
            CopyTree(source, target, replacements);
        }

        static void CopyTree(string source, string target, IDictionary<string, string> replacements)
        {
            foreach (string file in Directory.GetFiles(source))
            {
                File.WriteAllBytes(Path.Combine(target, Path.GetFileName(file)), Read(file, replacements));
            }
            foreach (string dir in Directory.GetDirectories(source))
            {
                string name = Path.GetFileName(dir);
                // The ordinal suffix test is case-sensitive. A folder such as ui.assetbundle
                // becomes a single zip file of the same name, and its contents are not copied as
                // folders.
                if (name.EndsWith(BundleSuffix, StringComparison.Ordinal))
                {
                    Zip(dir, Path.Combine(target, name), replacements);
                }
                else
                {
                    Directory.CreateDirectory(Path.Combine(target, name));
                    CopyTree(dir, Path.Combine(target, name), replacements);
                }
            }
        }

        static void Zip(string dir, string bundle, IDictionary<string, string> replacements)
        {
            using (ZipArchive zip = ZipFile.Open(bundle, ZipArchiveMode.Create))
            {
                foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                {
                    // Entry names are relative to the bundle folder with forward slashes, so
                    // sub\a.prefab becomes sub/a.prefab on any platform.
                    string entry = Path.GetRelativePath(dir, file).Replace('\\', '/');
                    using (Stream s = zip.CreateEntry(entry).Open())
                    {
                        byte[] data = Read(file, replacements);
                        s.Write(data, 0, data.Length);
                    }
                }
            }
        }

        static byte[] Read(string file, IDictionary<string, string> replacements)
        {
            byte[] data = File.ReadAllBytes(file);
            string ext = Path.GetExtension(file);
            // The extension match is exact and case-sensitive, so a file ending in .TXT, like any
            // other file, is copied byte for byte without replacements.
            if (replacements == null || replacements.Count == 0 || Array.IndexOf(new[] { ".txt", ".lua", ".json", ".asset", ".prefab" }, ext) < 0)
            {
                return data;
            }
            // The escaped keys become one alternation applied in a single pass, so text inserted
            // by one replacement is never rewritten by another. For example {"8080": "51234"}
            // turns every "8080" in the text into "51234".
            string pattern = string.Join("|", new List<string>(replacements.Keys).ConvertAll(Regex.Escape));
            // The text is decoded and re-encoded as UTF-8; only matched keys change.
            string text = Regex.Replace(System.Text.Encoding.UTF8.GetString(data), pattern, m => replacements[m.Value]);
            return System.Text.Encoding.UTF8.GetBytes(text);
        }
    }
}
