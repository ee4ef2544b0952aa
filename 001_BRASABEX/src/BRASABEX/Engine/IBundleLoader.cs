/*
 * A source of asset bundles for CBundleMgr: loads a bundle by its path into the handle's Bundle,
 * or at once; a missing bundle leaves Bundle null.
 */
using System.Collections;
using UnityEngine;

namespace BRASABEX.Engine
{
    public interface IBundleLoader
    {
        IEnumerator LoadBundle(string path, WaitForBundleLoad ret);
        AssetBundle SyncLoadBundle(string path);
    }
}
