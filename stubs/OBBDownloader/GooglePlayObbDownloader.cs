// Stand-in for the Google Play OBB downloader plugin (project-modified API): GooglePlayObbDownloadManager, IGooglePlayObbDownloader.
using System.IO;
using GooglePlayGames.OurUtils;
using UnityEngine;

public interface IGooglePlayObbDownloader
{
    string PublicKey { get; set; }
    string GetExpansionFilePath();
    string GetExpansionDirectoryPath();
    string GetMainOBBPath();
    void FetchOBB(string gameObjectName);
}

public static class GooglePlayObbDownloadManager
{
    // Folder standing for the device's expansion-file folder; null means persistentDataPath/obb, empty means storage not mounted.
    public static string ExpansionDirectory;

    private static string Folder
    {
        get { return ExpansionDirectory ?? Application.persistentDataPath + "/obb"; }
    }

    public static IGooglePlayObbDownloader GetGooglePlayObbDownloader()
    {
        return new Downloader();
    }

    private class Downloader : IGooglePlayObbDownloader
    {
        public string PublicKey { get; set; }

        public string GetExpansionFilePath()
        {
            return Folder == string.Empty ? null : Folder;
        }

        public string GetExpansionDirectoryPath()
        {
            return Folder == string.Empty ? null : Folder;
        }

        public string GetMainOBBPath()
        {
            if (Folder == string.Empty || !Directory.Exists(Folder))
            {
                return null;
            }
            string[] files = Directory.GetFiles(Folder, "main.*.obb");
            return files.Length > 0 ? files[0] : null;
        }

        // The download rests on the store's licence check, which refuses here: the activity reports Cancel, whatever
        // file is in the folder, and nothing is downloaded.
        public void FetchOBB(string gameObjectName)
        {
            PlayGamesHelperObject.RunOnGameThread(() =>
            {
                GameObject target = GameObject.Find(gameObjectName);
                if (target != null)
                {
                    target.SendMessage("onActivityResult_Cancel", "1001", SendMessageOptions.DontRequireReceiver);
                }
            });
        }
    }
}
