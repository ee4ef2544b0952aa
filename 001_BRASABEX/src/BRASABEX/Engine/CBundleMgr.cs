/*
 * Loads asset bundles asynchronously through a chain of registered loaders and keeps one shared,
 * reference-counted handle per path. Load either returns the cached handle or creates one and
 * starts the LoadBundle coroutine. That coroutine first waits for a free in-use slot, unless the
 * load is neverRelease, then tries each loader in registration order until one yields a bundle.
 * Release undoes Load: the last release unloads the bundle, drops the cache entry and frees a
 * slot. SyncLoad bypasses the cache, the counts and the limit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BRASABEX.Engine
{
    /// <summary>
    /// Callers yield on this handle; Bundle stays null if every loader fails, so readiness alone
    /// does not mean success.
    /// </summary>
    public abstract class WaitForBundleLoad : IWaitable
    {
        public WaitForBundleLoad(string path)
        {
            Path = path;
        }
        public string Path { get; private set; }
        public AssetBundle Bundle { get; set; }
    }

    public class CBundleMgr
    {
        private class WaitForBundleLoadInternal : WaitForBundleLoad
        {
            public WaitForBundleLoadInternal(string path) : base(path) { }
            /// <summary>
            /// Set only at the very end of LoadBundle, after every loader has had its chance.
            /// </summary>
            public bool Ready { get; set; }
            public override bool IsReady()
            {
                return Ready;
            }
            /// <summary>
            /// Number of Load calls for this path minus Release calls; the call that creates the
            /// handle starts it at one.
            /// </summary>
            public int RefCount { get; set; }
        }
        private static CBundleMgr m_Inst = new CBundleMgr();
        private int m_BundleInUseCount = 0;
        private List<IBundleLoader> m_Loaders = new List<IBundleLoader>();
        private Dictionary<string, WaitForBundleLoadInternal> m_Cache = new Dictionary<string, WaitForBundleLoadInternal>();
        /// <summary>
        /// Cap on counted bundles; LoadBundle polls once per frame while the count is at or above
        /// it.
        /// </summary>
        private int MAX_BUNDLE_IN_USE_COUNT = 52;

        private CBundleMgr()
        {
            // The local loader is registered first, so loaders added later are tried only when it
            // returns no bundle.
            RegisterLoader(CLocalBundleLoader.Inst);
        }

        public static CBundleMgr Inst { get { return m_Inst; } }
        public void RegisterLoader(IBundleLoader loader)
        {
            m_Loaders.Add(loader);
        }
        private IEnumerator LoadBundle(string path, WaitForBundleLoadInternal ret, bool neverRelease)
        {
            if (!neverRelease)
            {
                // The slot is claimed before any loader runs, so pending loads count too. With the
                // cap at 52 and 52 counted, a new load yields each frame until a Release drops the
                // count to 51.
                while (m_BundleInUseCount >= MAX_BUNDLE_IN_USE_COUNT)
                {
                    yield return null;
                }
                ++m_BundleInUseCount;
            }

            for (int i = 0; i < m_Loaders.Count; ++i)
            {
                TimeTracker.Instance.TraceEvent(string.Format("LoadBundle begin path: {0}", path));
                yield return CoroutineStarter.Instance.StartCoroutine(m_Loaders[i].LoadBundle(path, ret));
                TimeTracker.Instance.TraceEvent(string.Format("LoadBundle end path: {0}", path));

                // The first loader that yields a non-null bundle wins, and later loaders are
                // skipped.
                if (ret.Bundle != null)
                {
                    break;
                }
            }

            if (ret.Bundle == null)
            {
                Debugger.LogError("Load Bundle(" + path + ") failed !!!");
            }
            // Marked ready even on failure, so waiters never hang and must check Bundle
            // themselves.
            ret.Ready = true;
        }
        public WaitForBundleLoad Load(string path, bool neverRelease = false)
        {
            WaitForBundleLoadInternal ret = null;
            // A repeated path returns the same handle without a new coroutine, so the second
            // caller may get a handle that is not ready yet.
            if(m_Cache.TryGetValue(path, out ret))
            {
                ++ret.RefCount;
                return ret;
            }
            ret = new WaitForBundleLoadInternal(path);
            ++ret.RefCount;
            m_Cache.Add(path, ret);
            CoroutineStarter.Instance.StartCoroutine(LoadBundle(path, ret, neverRelease));
            return ret;
        }
        public void Release(WaitForBundleLoad r)
        {
            WaitForBundleLoadInternal ret = r as WaitForBundleLoadInternal;
            --ret.RefCount;
            // Example: two Loads then one Release leave RefCount at 1 and the bundle loaded; the
            // second Release brings it to 0 and unloads with false, keeping assets already taken
            // from the bundle.
            if (ret.RefCount <= 0)
            {
                if (ret.Bundle != null)
                {
                    ret.Bundle.Unload(false);
                    ret.Bundle = null;
                }   
                // Once removed, a later Load of this path starts a fresh load and handle.
                m_Cache.Remove(ret.Path);
                --m_BundleInUseCount;
            }
        }
        /// <summary>
        /// Nothing is cached or counted here; the result is null when no loader succeeds.
        /// </summary>
        public AssetBundle SyncLoad(string path)
        {
            for (int i = 0; i < m_Loaders.Count; ++i)
            {
                var bundle = m_Loaders[i].SyncLoadBundle(path);
                if(bundle != null)
                {
                    return bundle;
                }
            }
            return null;
        }
    }
}
