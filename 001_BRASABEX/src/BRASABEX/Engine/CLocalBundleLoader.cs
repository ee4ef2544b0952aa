/*
 * Loads asset bundles from the local disk: a patched copy under the patch folder wins over the copy
 * shipped in streaming assets, and a bundle the patch deleted is not loaded at all.
 */
using System.Collections;
using System.IO;
using UnityEngine;

namespace BRASABEX.Engine
{
    public class CLocalBundleLoader : IBundleLoader
    {
        private static CLocalBundleLoader m_Inst = new CLocalBundleLoader();
        private CLocalBundleLoader() { }
        public static CLocalBundleLoader Inst { get { return m_Inst; } }

        // Returns null when the patch deleted the bundle.
        private static string GetFilePath(string path)
        {
            EnumFilePatchStatus status = PatchMgr.Inst.GetFilePatchStatus(path);
            if (status == EnumFilePatchStatus.Deleted)
            {
                return null;
            }
            if (status == EnumFilePatchStatus.Patched && File.Exists(PatchMgr.Inst.PatchPath + path))
            {
                return PatchMgr.Inst.PatchPath + path;
            }
            return Utilities.GetStreamingAssetsPath() + "/" + path;
        }

        public IEnumerator LoadBundle(string path, WaitForBundleLoad ret)
        {
            string filePath = GetFilePath(path);
            if (filePath == null)
            {
                yield break;
            }
            AssetBundleCreateRequest req = AssetBundle.LoadFromFileAsync(filePath);
            yield return req;
            ret.Bundle = req.assetBundle;
        }

        public AssetBundle SyncLoadBundle(string path)
        {
            string filePath = GetFilePath(path);
            return filePath == null ? null : AssetBundle.LoadFromFile(filePath);
        }
    }
}
