/*
 * Loads assets and scenes through a list of registered loaders, keeps loaded assets in
 * CResourceCache, and recycles instantiated GameObjects through per-path pools. Load hands out one
 * shared handle per path and runs LoadResource as a coroutine. Instantiate takes a pooled object
 * or clones the asset and records it in m_ActivedPool; Destroy moves it back into m_DeactivedPool
 * under the root made by StartUp. A tick registered with period 1000, OnShrinkPoolTick, compares
 * the cache count with LOW_MEMORY_RESCACHE, clears everything when that is exceeded, and raises or
 * lowers the threshold over time. StartUp must run before pooling works, because Destroy destroys
 * everything while m_Root is null.
 */
namespace BRASABEX.Engine
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Profiling;
    using UnityEngine.SceneManagement;
    using XLua;
    using BRASABEX.Game;

    [ReflectionUse]
    public class CResourceMgr
    {
        /// <summary>
        /// Load handle whose Resource is filled by the loaders; LoadResource sets Ready only after
        /// the asset and its ref rebuilding are done.
        /// </summary>
        private class WaitForResourceLoadInternal : WaitForResourceLoad
        {
            public bool Ready { get; set; }

            public WaitForResourceLoadInternal(string path) : base(path)
            {
            }

            public override bool IsReady()
            {
                return Ready;
            }
        }

        /// <summary>
        /// Scene handle that LoadScene marks Ready only after Progress has reached 1.
        /// </summary>
        private class WaitForSceneLoadInternal : WaitForSceneLoad
        {
            public bool Ready { get; set; }

            public WaitForSceneLoadInternal(string sceneName) : base(sceneName)
            {
            }

            public override bool IsReady()
            {
                return Ready;
            }
        }

        /// <summary>
        /// Per-path pool state: pool holds inactive instances with their expiry times, and
        /// activedCount counts the instances Instantiate has handed out for that path.
        /// </summary>
        private class PoolData
        {
            public struct PoolNode
            {
                public GameObject go;
                /// <summary>
                /// Time in CTickMgr.Now units after which DoShrinkPool may destroy the node;
                /// Destroy sets it to the return time plus POOL_SHRINK_TIME.
                /// </summary>
                public ulong deadline;
                public PoolNode(GameObject g, ulong d)
                {
                    go = g;
                    deadline = d;
                }
            };

            public List<PoolNode> pool = new List<PoolNode>();
            public int activedCount;
        }

        /// <summary>
        /// Created by the static initializer, so the constructor, and with it
        /// Launcher.Inst.UseBundle, runs the first time CResourceMgr is touched.
        /// </summary>
        private static CResourceMgr m_Inst = new CResourceMgr();

        /// <summary>
        /// Pool cap for paths with no entry in s_MaxPoolSize; at 0, Destroy destroys returned
        /// objects outright unless ModifyMaxPoolSize has raised the cap.
        /// </summary>
        private static int DEFAULT_MAX_POOL_SIZE = 0;
        private static Dictionary<string, int> s_MaxPoolSize = new Dictionary<string, int>();
        private static ulong POOL_SHRINK_TIME = 5*1000;
        private static bool s_EnableShrinkPool = true;
        /// <summary>
        /// DoShrinkPool drops empty pool entries and starts an unload only when more than this many
        /// become empty in one pass.
        /// </summary>
        private static int BATCH_SHRINK_UNLOAD_RESOURCE = 3;

        // 低内存阀值，超过此阀值便要清空缓存
        private static uint LOW_MEMORY_ALLOCATED = 90*1024*1024;
        /// <summary>
        /// IsLowMemory compares these in bytes, so 100*1024*1024 is 100 MiB.
        /// </summary>
        private static uint LOW_MEMORY_RESERVED = 100*1024*1024;
        private static uint LOW_MEMORY_MONOHEAP = 100*1024*1024;
        private static uint LOW_MEMORY_MONOUSED = 100*1024*1024;
        /// <summary>
        /// Floor for LOW_MEMORY_RESCACHE, the cache-entry count above which OnShrinkPoolTick clears
        /// everything. The threshold grows by EXPAND_THRESHOLD after a clear that leaves it nearly
        /// full and shrinks back by SHRINK_THRESHOLD, never below this floor.
        /// </summary>
        private static int LOW_MEMORY_MIN_RESCACHE = 1900;
        private static int LOW_MEMORY_RESCACHE = LOW_MEMORY_MIN_RESCACHE;

        private static int EXPAND_THRESHOLD = 100;
        private static int SHRINK_THRESHOLD = 50;
        /// <summary>
        /// Number of consecutive low-usage ticks that must be exceeded before the threshold drops.
        /// </summary>
        private static int SHRINK_TIME = 15;

        private Coroutine m_LoadSceneCoroutine;
        /// <summary>
        /// Holds both the load handles (Fetch/Add) and the loaded assets
        /// (FetchResource/AddResource), keyed by path.
        /// </summary>
        private CResourceCache m_Cache = new CResourceCache(1);
        /// <summary>
        /// Tried in registration order; the first one that produces a result wins.
        /// </summary>
        private List<IResourceLoader> m_Loaders = new List<IResourceLoader>();
        /// <summary>
        /// Maps every live instance made by Instantiate to its asset path, so Destroy can tell
        /// pooled objects from foreign ones.
        /// </summary>
        private Dictionary<GameObject, string> m_ActivedPool = new Dictionary<GameObject, string>();
        private Dictionary<string, PoolData> m_DeactivedPool = new Dictionary<string, PoolData>();
        private int m_MaxBatchCount = 32;
        private GameObject m_Root;

        /// <summary>
        /// Set by DoClear; makes the next ticks wait for the unload coroutine and then re-evaluate
        /// the threshold.
        /// </summary>
        private bool m_NeedCheckClearCacheResult;
        /// <summary>
        /// True after a threshold-triggered clear, so the tick after the unload finishes runs a
        /// second DoClear.
        /// </summary>
        private bool m_IsFirstClear;

        /// <summary>
        /// Consecutive ticks with the cache count well below the threshold.
        /// </summary>
        private int m_FreeMemoryCount;
        /// <summary>
        /// Starts at 0, so the first non-forced unload is throttled only while CTickMgr.Now is
        /// below 30000.
        /// </summary>
        private ulong m_LastUnloadTime;
        private Coroutine m_UnloadCoroutine;

        /// <summary>
        /// Registers exactly one loader, chosen by UseBundle at construction; a later change to
        /// Launcher.Inst.UseBundle does not swap it.
        /// </summary>
        private CResourceMgr()
        {
            if (UseBundle)
            {
                RegisterLoader(CBundleResourceLoader.Inst);
            }
            else
            {
                RegisterLoader(CLocalFileResourceLoader.Inst);
            }
        }

        public static CResourceMgr Inst
        {
            get
            {
                return m_Inst;
            }
        }

        public bool UseBundle
        {
            get
            {
                return Launcher.Inst.UseBundle;
            }
        }

        /// <summary>
        /// Creates the pool root far from the origin with DontDestroyOnLoad, so pooled objects
        /// survive scene changes, then registers the shrink tick.
        /// </summary>
        public void StartUp()
        {
            m_Root = new GameObject("ResourcePool");
            m_Root.transform.position = new Vector3(10000.0f, 10000.0f, 10000.0f);

            GameObject.DontDestroyOnLoad(m_Root);

            CTickMgr.Register(OnShrinkPoolTick, 1000, ETickType.Loop);
        }

        public void RegisterLoader(IResourceLoader loader)
        {
            m_Loaders.Add(loader);
        }

        /// <summary>
        /// Lower-cases the path and adds the asset-root prefix, so "UI/Panel" becomes
        /// "assets/res/ui/panel"; a path that already has the prefix, in any case, is only
        /// lower-cased.
        /// </summary>
        public static string UnifyPath(string path)
        {
            path = path.ToLower();
            if (!path.StartsWith("assets/res/"))
            {
                path = "assets/res/" + path;
            }
            return path;
        }

        /// <summary>
        /// Looks the asset up in the resource cache by raw path, then in AtlasCacheManager by
        /// unified path, and only then asks each loader in turn; only loader results are added to
        /// the cache. Ready is set at the very end even when loading failed, so waiters must check
        /// Resource for null.
        /// </summary>
        private IEnumerator LoadResource<T>(string path, WaitForResourceLoadInternal ret) where T : UnityEngine.Object
        {
            var res = m_Cache.FetchResource(path);
            if (res == null)
            {
                // 分包地图不会放置在assets/res中，先尝试读取assets/map_xx中的预制体
                var nPath = UnifyPath(path);
                res = AtlasCacheManager.Instance.Fetch(nPath);
            }            
            if (res == null)
            {
                for (int i = 0; i < m_Loaders.Count; ++i)
                {
                    TimeTracker.Instance.TraceEvent(string.Format("begin load resource: {0}", path));

                    // Each loader fills ret.Resource itself; the loop stops at the first one that
                    // does.
                    yield return CoroutineStarter.Instance.StartCoroutine(m_Loaders[i].LoadResource<T>(path, ret));

                    TimeTracker.Instance.TraceEvent(string.Format("end load resource: {0}", path));

                    if (ret.Resource != null)
                    {
                        break;
                    }
                }
                if (ret.Resource == null)
                {
                    Debugger.LogError("Load Resource(" + path + ") failed !!!");
                }
                else
                {
                    m_Cache.AddResource(path, ret.Resource);
                }
            }
            else
            {
                ret.Resource = res;
            }
            
            
            // Rebuilding is started for every CComponentRef in the prefab before any is awaited,
            // so they run concurrently. All recorders except CTextRef are then removed from the
            // asset itself (allowDestroyingAssets is true), so later instances do not carry them.
            if (ret.Resource != null && ret.Resource is GameObject)
            {
                // rebuild image/text from ref recorder
                GameObject prefab = ret.Resource as GameObject;
                var refs = prefab.GetComponentsInChildren<CComponentRef>(true);
                if (refs != null && refs.Length > 0)
                {
                    int count = refs.Length;
                    CCoroutine[] co = new CCoroutine[count];
                    for (int i = 0; i < count; ++i)
                    {
                        co[i] = refs[i].RebuildRef();
                    }
                    for (int i = 0; i < count; ++i)
                    {
                        // TextRef不能删除，属于运行时刷新方式
                        while (!co[i].IsReady())
                        {
                            yield return null;
                        }
                        if (!(refs[i] is CTextRef))
                        {
                            UnityEngine.Object.DestroyImmediate(refs[i], true);
                        }
                    }
                }
            }
            ret.Ready = true;
        }

        /// <summary>
        /// Returns the existing handle when the cache has one for the path, so concurrent requests
        /// share one load. A new handle is registered before its coroutine starts, so a request
        /// made while that load is in flight finds it. needCache also prompts the cache to try
        /// freeing entries. A null or empty path throws.
        /// </summary>
        public WaitForResourceLoad Load<T>(string path, bool needCache = false, bool important = false) where T : UnityEngine.Object
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new Exception("request load empty resource:" + path);
            }
            var ret = m_Cache.Fetch(path, needCache, important) as WaitForResourceLoadInternal;
            if (ret != null)
            {
                return ret;
            }

            ret = new WaitForResourceLoadInternal(path);
            m_Cache.Add(ret, needCache, important);
            if (needCache)
            {
                m_Cache.TryFree();
            }
            CoroutineStarter.Instance.StartCoroutine(LoadResource<T>(path, ret));

            return ret;
        }

        /// <summary>
        /// Releases by path, so any handle with the same path releases the shared entry.
        /// </summary>
        public void Release(WaitForResourceLoad res)
        {
            m_Cache.Release(res.Path);
        }

        /// <summary>
        /// A loader counts as successful once Progress reaches 0.6, and each loader starts from 0.
        /// After the scene is in, the CComponentRef recorders under SceneRoot are rebuilt, then the
        /// stage effects for scene_type are swapped in and the render scene is started. Without a
        /// SceneRoot the handle goes straight to 1.
        /// </summary>
        private IEnumerator LoadScene(string sceneName, int scene_type, WaitForSceneLoadInternal ret)
        {
            for (int i = 0; i < m_Loaders.Count; ++i)
            {
                ret.Progress = 0;
                yield return GameMain.Inst.StartCoroutine(m_Loaders[i].LoadScene(sceneName, ret));
                if (ret.Progress >= 0.6f)
                {
                    break;
                }
            }
            // A failed load is only logged; the coroutine still runs on and marks the handle
            // ready.
            if (ret.Progress < 0.6f)
            {
                Debugger.LogError("Load Scene(" + sceneName + ") failed !!!");
            }
            var root = GameObject.Find("SceneRoot");
            if (root != null)
            {
                var refs = root.GetComponentsInChildren<CComponentRef>(true);
                if (refs != null && refs.Length > 0)
                {
                    int count = refs.Length;
                    CCoroutine[] co = new CCoroutine[count];
                    for (var i = 0; i < count; i++)
                    {
                        co[i] = refs[i].RebuildRef();
                    }
                    for (var i = 0; i < count; i++)
                    {
                        while (!co[i].IsReady())
                        {
                            // Adds 0.02 per waiting frame, capped at 0.95, so the bar keeps moving
                            // during long rebuilds.
                            ret.Progress = Mathf.Min(0.95f, ret.Progress + 0.02f);
                            yield return null;
                        }
                        // Unlike prefab loading, every recorder is removed here, CTextRef
                        // included.
                        UnityEngine.Object.DestroyImmediate(refs[i], true);
                    }
                }
                // Set to 0.85 whatever the rebuild loop reached, which can move Progress back from
                // as high as 0.95.
                ret.Progress = 0.85f;
                
                // 0 is the hall, 1 a level and 2 story mode; each clears the effects of the other
                // two stages and waits for its own to load. Any other value leaves effects
                // untouched.
                if (scene_type == 0)
                {
                    // 大厅
                    CEffectMgr.Inst.ClearStageEffects(GameStageType.GameDeck);
                    CEffectMgr.Inst.ClearStageEffects(GameStageType.StoryMode);
                    yield return new WaitUntil(CCoroutineMgr.Inst.StartCoroutine(CEffectMgr.Inst.LoadStageEffects(GameStageType.GameHall)).IsReady);
                }
                else if (scene_type == 1)
                {
                    // 关卡
                    CEffectMgr.Inst.ClearStageEffects(GameStageType.GameHall);
                    CEffectMgr.Inst.ClearStageEffects(GameStageType.StoryMode);
                    yield return new WaitUntil(CCoroutineMgr.Inst.StartCoroutine(CEffectMgr.Inst.LoadStageEffects(GameStageType.GameDeck)).IsReady);
                }
                else if (scene_type == 2)
                {
                    //剧情模式
                    CEffectMgr.Inst.ClearStageEffects(GameStageType.GameDeck);
                    CEffectMgr.Inst.ClearStageEffects(GameStageType.GameHall);
                    yield return new WaitUntil(CCoroutineMgr.Inst.StartCoroutine(CEffectMgr.Inst.LoadStageEffects(GameStageType.StoryMode)).IsReady);
                }
                ret.Progress = 0.95f;

                var rs = root.GetComponentInChildren<Engine.Scene.CRenderScene>();
                if (rs != null)
                {
                    rs.StartUp(sceneName);
                }
				// For a non-local main scene, waits one extra frame when the Lua callback reports
				// the main player not ready, or when no callback is set.
				if (Engine.Scene.CoreScene.MainCoreScene != null && !Engine.Scene.CoreScene.MainCoreScene.IsLocalScene)
				{
					if (Engine.Common.XLuaManager.notifyCallback.CMetaSceneHandler_IsMainPlayerReady != null)
					{
						var isMainPlayerReady = Engine.Common.XLuaManager.notifyCallback.CMetaSceneHandler_IsMainPlayerReady();
						if(!isMainPlayerReady)
						{
							yield return null;
						}
					}
					else
					{
						Debugger.LogError("CoreScene.MainCoreScene is null or CoreScene.MainCoreScene.MetaHandler is null");
						yield return null;
					}
				}
            }
            // Progress reaches 1 one frame before Ready, so a watcher sees the full bar before
            // completion.
            ret.Progress = 1.0f;
            yield return null;
            ret.Ready = true;
            m_LoadSceneCoroutine = null;
        }

        /// <summary>
        /// Runs on GameMain.Inst and keeps the coroutine in m_LoadSceneCoroutine, which the
        /// coroutine clears when it finishes; a second call overwrites the field without stopping
        /// the first.
        /// </summary>
        public WaitForSceneLoad LoadScene(string sceneName, int scene_type)
        {
            var ret = new WaitForSceneLoadInternal(sceneName);
            m_LoadSceneCoroutine = GameMain.Inst.StartCoroutine(LoadScene(sceneName, scene_type, ret));
            return ret;
        }

        /// <summary>
        /// Asks the loaders directly, bypassing the cache and the pools. A loader result of another
        /// type counts as a miss, and null is returned when every loader misses.
        /// </summary>
        public T SyncLoad<T>(string path) where T : UnityEngine.Object
        {
            for (int i = 0; i < m_Loaders.Count; i++)
            {
                var res = m_Loaders[i].SyncLoadResource(path) as T;
                if (res != null)
                {
                    return res;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first non-empty path any loader reports, or an empty string.
        /// </summary>
        public string GetSyncLoadPath(string path)
        {
            for (int i = 0; i < m_Loaders.Count; i++)
            {
                var syncPath = m_Loaders[i].GetSyncLoadPath(path);
                if (!string.IsNullOrEmpty(syncPath))
                {
                    return syncPath;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Destroys every pooled inactive instance. Entries with instances still out keep their
        /// PoolData with an empty list, so activedCount stays right for later Destroy calls. The
        /// other entries are removed after the loop, because removing them during the foreach would
        /// break the enumerator. Then the cache is cleared and a forced unload starts, bypassing
        /// the 30000 throttle.
        /// </summary>
        public void ClearCache()
        {
            List<string> needDelete = new List<string>();
            foreach (var kvp in m_DeactivedPool)
            {
                var pool = kvp.Value.pool;
                for (int i = 0, imax = pool.Count; i < imax; i++)
                {
                    EngineSetting.DestroyObject(pool[i].go);
                }
                if (kvp.Value.activedCount > 0)
                {
                    kvp.Value.pool.Clear();
                }
                else
                {
                    needDelete.Add(kvp.Key);
                }
            }
            for (int i = 0, imax = needDelete.Count; i < imax; i++)
            {
                m_DeactivedPool.Remove(needDelete[i]);
            }
            m_Cache.Clear();
            UnloadUnusedResource(true);
        }

        /// <summary>
        /// Clamps batch to m_MaxBatchCount, so 50 becomes 32. Reuses the most recently pooled
        /// instance for the path when there is one; otherwise clones the asset at a BIG performance
        /// cost, and activating adds a MEDIUM cost. Returns null when the asset failed to load.
        /// </summary>
        public GameObject Instantiate(WaitForResourceLoad res, bool active = true, int batch = 1)
        {
            batch = (batch < m_MaxBatchCount) ? batch : m_MaxBatchCount;
            if (res.Resource == null)
                return null;

            GameObject go;
            PoolData pool;
            if (!m_DeactivedPool.TryGetValue(res.Path, out pool))
            {
                pool = new PoolData();
                m_DeactivedPool.Add(res.Path, pool);
            }

            bool direct = false;
            if (pool.pool.Count > 0)
            {
                // Taking from the end keeps the list ordered by deadline, which DoShrinkPool
                // relies on.
                int index = pool.pool.Count - 1;
                go = pool.pool[index].go;
                pool.pool.RemoveAt(index);
                direct = true;
            }
            else
            {
                go = UnityEngine.Object.Instantiate(res.Resource) as GameObject;
                direct = false;
                CPerformanceMgr.Inst.Consume(EPerformanceConsume.BIG);                
            }
            if (go == null)
            {
                return null;
            }

            go.transform.SetParent(null);
            go.transform.localPosition = Vector3.zero;
            if (active)
            {
                if (!go.activeSelf)  //disable info.  The child object's "SetActive" will really work, when the root object is active.
                {
                    go.SetActive(true);
                }
                CPerformanceMgr.Inst.Consume(EPerformanceConsume.MEDIUM);
            }

            m_ActivedPool.Add(go, res.Path);
            pool.activedCount++;

            List<GameObject> queue = null;
            // Only when the object is a fresh clone are batch-1 extra copies made from it and
            // returned at once through Destroy, so they wait in the pool; batch 4 gives 3 copies.
            // Copies beyond the path's pool cap are destroyed there instead.
            if (batch > 1 && !direct)
            {   // batch create not cached obj for after sometime
                queue = new List<GameObject>();
                for (int i = 1; i < batch; i++)
                {
                    GameObject clone = GameObject.Instantiate(go);
                    if (clone != null)
                    {
                        clone.name = go.name;
                        m_ActivedPool.Add(clone, res.Path);
                        pool.activedCount++;
                        queue.Add(clone);
                    }
                }
            }
            if (queue != null)
            {
                for (int i = 0, imax = queue.Count; i < imax; i++)
                {
                    Destroy(queue[i]);
                }
            }

            return go;
        }

        /// <summary>
        /// Sets the pool cap for one path; the key must match the handle's Path exactly, because
        /// Destroy looks it up by that string.
        /// </summary>
        public static void ModifyMaxPoolSize(string path, int size)
        {
            if (s_MaxPoolSize.ContainsKey(path))
            {
                s_MaxPoolSize[path] = size;
            }
            else
            {
                s_MaxPoolSize.Add(path, size);
            }
        }

        private uint TotalAllocatedMemory { get { return Profiler.GetTotalAllocatedMemory(); } }
        private uint TotalReservedMemory { get { return Profiler.GetTotalReservedMemory(); } }
        private uint MonoHeapSize { get { return Profiler.GetMonoHeapSize(); } }
        private uint MonoUsedSize { get { return Profiler.GetMonoUsedSize(); } }
        /// <summary>
        /// True when any one of the four profiler readings is above its threshold; for example, 95
        /// MiB allocated is enough on its own.
        /// </summary>
        private bool IsLowMemory()
        {
            return TotalAllocatedMemory > LOW_MEMORY_ALLOCATED ||
                    TotalReservedMemory > LOW_MEMORY_RESERVED ||
                    MonoHeapSize > LOW_MEMORY_MONOHEAP ||
                    MonoUsedSize > LOW_MEMORY_MONOUSED;
        }

        /// <summary>
        /// Does nothing while an earlier clear is still being checked. From the floor of 1900, 1901
        /// cached entries trigger DoClear. Once the unload ends, the threshold is re-evaluated
        /// (1850 left gives max(1900,1850)+100 = 2000) and a second DoClear runs. A count below
        /// threshold minus 50 for 16 ticks in a row lowers the threshold by 50, but not below 1900.
        /// </summary>
        private void OnShrinkPoolTick()
        {
            if (!s_EnableShrinkPool)
            {
                return;
            }
            DoShrinkPool();
            if (!IsCheckClearCacheResultDone())
            {
                return;
            }

            if (m_IsFirstClear)
            {
                m_IsFirstClear = false;
                DoClear();
                return;
            }

            int count = m_Cache.ResourceCacheCount;
            
            if (count > LOW_MEMORY_RESCACHE)
            {
                m_IsFirstClear = true;
                DoClear();
                m_FreeMemoryCount = 0;
            }
            else if (count + SHRINK_THRESHOLD < LOW_MEMORY_RESCACHE)
            {
                ++m_FreeMemoryCount;
                if (m_FreeMemoryCount > SHRINK_TIME)
                {
                    m_FreeMemoryCount = 0;
                    LOW_MEMORY_RESCACHE = Mathf.Max(LOW_MEMORY_RESCACHE - SHRINK_THRESHOLD, LOW_MEMORY_MIN_RESCACHE);
                }
            }
            else
            {
                m_FreeMemoryCount = 0;
            }
        }

        /// <summary>
        /// Returns false while the unload started by the clear is running. On the first call after
        /// it ends, raises LOW_MEMORY_RESCACHE when fewer than EXPAND_THRESHOLD entries of headroom
        /// remain, so the next clear is not triggered right away.
        /// </summary>
        private bool IsCheckClearCacheResultDone()
        {
            if (!m_NeedCheckClearCacheResult)
            {
                return true;
            }

            // 等UnloadUnusedResource发起的异步协程执行完
            if (m_UnloadCoroutine != null)
            {
                return false;
            }

            m_NeedCheckClearCacheResult = false;
            // 清理完成，如果清理后的实际数量还是比阀值大，意味着当前资源总数可能即不含清理的也在阀值上增大区间，那么应该进一步提升该阀值
            int count = m_Cache.ResourceCacheCount;
            if (count + EXPAND_THRESHOLD > LOW_MEMORY_RESCACHE)
            {
                LOW_MEMORY_RESCACHE = Mathf.Max(LOW_MEMORY_RESCACHE, count) + EXPAND_THRESHOLD;
            }

            return true;
        }

        /// <summary>
        /// Turns CResourceCache.s_UseImportantCache off only while ClearCache runs and then
        /// restores its previous value. It then forces a garbage collection and flags the result
        /// for IsCheckClearCacheResultDone.
        /// </summary>
        private void DoClear()
        {
            bool useImportantCache = CResourceCache.s_UseImportantCache;
            CResourceCache.s_UseImportantCache = false;
            ClearCache();
            CResourceCache.s_UseImportantCache = useImportantCache;
            System.GC.Collect();
            m_NeedCheckClearCacheResult = true;
        }

        /// <summary>
        /// Destroys expired pooled instances. Destroy appends nodes with deadline Now plus
        /// POOL_SHRINK_TIME, so each list is ordered by deadline and the scan stops at the first
        /// live node; everything before it is removed with one RemoveRange.
        /// </summary>
        private void DoShrinkPool()
        {
            var now = CTickMgr.Now;
            List<string> needDelete = new List<string>();
            foreach (var kvp in m_DeactivedPool)
            {
                var pool = kvp.Value.pool;
                int destroyIndex;
                int count = pool.Count;
                for (destroyIndex = 0; destroyIndex < count; destroyIndex++)
                {
                    if (now > pool[destroyIndex].deadline)
                    {
                        UnityEngine.Object.Destroy(pool[destroyIndex].go);
                    }
                    else
                    {
                        break;
                    }
                }
                // Every node has expired, so the list is emptied; the entry itself is dropped only
                // when no instance of the path is still out.
                if (destroyIndex >= count)
                {
                    if (count > 0)
                    {
                        pool.Clear();
                    }
                    if (kvp.Value.activedCount <= 0)
                    {
                        needDelete.Add(kvp.Key);
                    }
                }
                else if (destroyIndex > 0)
                {
                    pool.RemoveRange(0, destroyIndex);
                }
            }
            int needDeleteCount = needDelete.Count;
            // With 3 or fewer empty entries nothing is removed; they are found again on a later
            // pass, so the unload runs only for larger batches.
            if (needDeleteCount > BATCH_SHRINK_UNLOAD_RESOURCE)
            {
                for (int i = 0; i < needDeleteCount; i++)
                {
                    m_DeactivedPool.Remove(needDelete[i]);
                }
                UnloadUnusedResource(false);
            }
        }

        /// <summary>
        /// Returns a tracked instance to its path's pool, deactivated and parented under m_Root,
        /// when the pool holds fewer than its cap. Otherwise, and for objects not made by
        /// Instantiate, it destroys the object. Does nothing before StartUp, when the app is not
        /// running, or for null.
        /// </summary>
        public void Destroy(GameObject go)
        {
            if (!CAppClient.IsRunning || m_Root == null || go == null)
                return;

            string path;
            if (m_ActivedPool.TryGetValue(go, out path))
            {
                go.SetActive(false);
                go.transform.SetParent(m_Root.transform);
                go.transform.localPosition = Vector3.zero;
                m_ActivedPool.Remove(go);

                PoolData pool;
                if (!m_DeactivedPool.TryGetValue(path, out pool))
                {
                    pool = new PoolData();
                    m_DeactivedPool.Add(path, pool);
                }
                int maxpoolSize;
                if (!s_MaxPoolSize.TryGetValue(path, out maxpoolSize))
                {
                    maxpoolSize = DEFAULT_MAX_POOL_SIZE;
                }
                // Guarded so the count never goes below zero.
                if (pool.activedCount > 0)
                {
                    pool.activedCount--;
                }

                if (pool.pool.Count >= maxpoolSize)
                {
                    UnityEngine.Object.Destroy(go);
                }
                else
                {
                    pool.pool.Add(new PoolData.PoolNode(go, CTickMgr.Now + POOL_SHRINK_TIME));
                }
            }
            else
            {
                UnityEngine.Object.Destroy(go);
            }
        }

        /// <summary>
        /// Frees the cache's weak entries only after Unity's unload finishes, then clears the
        /// handle that IsUnloading and the throttle check read.
        /// </summary>
        private IEnumerator StartUnloadUnusedResource()
        {
            yield return Resources.UnloadUnusedAssets();
            m_Cache.TryFreeWeakCache();
            m_UnloadCoroutine = null;
        }

        /// <summary>
        /// Non-forced calls are skipped while an unload is running or when fewer than 30*1000
        /// CTickMgr.Now units have passed since the last start. A forced call stops any running
        /// unload and starts a fresh one. Both kinds restart the throttle window, and nothing
        /// happens outside play mode.
        /// </summary>
        public void UnloadUnusedResource(bool force = false)
        {
            if (!Application.isPlaying)
            {
                return;
            }

            if (!force)
            {
                if (m_UnloadCoroutine != null || CTickMgr.Now - m_LastUnloadTime < 30 * 1000)
                {
                    // 如果已经在异步卸载中，则直接返回
                    // 如果距离上次异步卸载间隔小于30秒，则直接返回
                    return;
                }
            }
            if (m_UnloadCoroutine != null)
            {
                // 对于force调用的，终止之前的，最新的会覆盖；对于非force调用的，执行时也要判断是否在异步卸载，这样反而解决问题了
                GameMain.Inst.StopCoroutine(m_UnloadCoroutine);
                m_UnloadCoroutine = null;
            }
            m_LastUnloadTime = CTickMgr.Now;
            m_UnloadCoroutine = GameMain.Inst.StartCoroutine(StartUnloadUnusedResource());
        }

        public bool IsUnloading
        {
            get { return m_UnloadCoroutine != null; }
        }

        /// <summary>
        /// Builds per-path counts but logs only the three totals; DumpInfo prints the per-path
        /// lists.
        /// </summary>
        public void DumpPoolInfo()
        {
            Dictionary<string, int> dict = new Dictionary<string, int>();
            Dictionary<string, int> active = new Dictionary<string, int>();
            Dictionary<string, int> deactive = new Dictionary<string, int>();
            foreach (var kvp in m_ActivedPool)
            {
                if (dict.ContainsKey(kvp.Value))
                {
                    dict[kvp.Value]++;
                }
                else
                {
                    dict.Add(kvp.Value, 1);
                }
                if (active.ContainsKey(kvp.Value))
                {
                    active[kvp.Value]++;
                }
                else
                {
                    active.Add(kvp.Value, 1);
                }
            }
            int activeCount = m_ActivedPool.Count;
            int deactiveCount = 0;
            foreach (var kvp in m_DeactivedPool)
            {
                if (dict.ContainsKey(kvp.Key))
                {
                    dict[kvp.Key] += kvp.Value.pool.Count;
                }
                else
                {
                    dict.Add(kvp.Key, kvp.Value.pool.Count);
                }
                if (deactive.ContainsKey(kvp.Key))
                {
                    deactive[kvp.Key] += kvp.Value.pool.Count;
                }
                else
                {
                    deactive.Add(kvp.Key, kvp.Value.pool.Count);
                }
                deactiveCount += kvp.Value.pool.Count;
            }
            int totalCount = activeCount + deactiveCount;

            Debugger.Log("====== total(" + totalCount + ") ======");
            Debugger.Log("====== active(" + activeCount + ") ======");
            Debugger.Log("====== deactive(" + deactiveCount + ") ======");
        }

        /// <summary>
        /// This unload is not tracked by m_UnloadCoroutine, so it is not throttled and IsUnloading
        /// does not report it; the weak cache is freed before the unload rather than after it.
        /// </summary>
        public void UnloadUnusedAssets()
        {
            CoroutineStarter.Instance.StartCoroutine(UnloadUnusedAssetsInternal());
        }

        private IEnumerator UnloadUnusedAssetsInternal()
        {
            m_Cache.TryFreeWeakCache();
            AsyncOperation request = Resources.UnloadUnusedAssets();
            while (!request.isDone)
            {
                yield return null;
            }
        }

        /// <summary>
        /// For each path the total is the instances out plus the pooled ones; the cache then prints
        /// its own state.
        /// </summary>
        public void DumpInfo()
        {
            Dictionary<string, int> dict = new Dictionary<string, int>();
            Dictionary<string, int> active = new Dictionary<string, int>();
            Dictionary<string, int> deactive = new Dictionary<string, int>();
            foreach (var kvp in m_ActivedPool)
            {
                if (dict.ContainsKey(kvp.Value))
                {
                    dict[kvp.Value]++;
                }
                else
                {
                    dict.Add(kvp.Value, 1);
                }
                if (active.ContainsKey(kvp.Value))
                {
                    active[kvp.Value]++;
                }
                else
                {
                    active.Add(kvp.Value, 1);
                }
            }
            int activeCount = m_ActivedPool.Count;
            int deactiveCount = 0;
            foreach (var kvp in m_DeactivedPool)
            {
                if (dict.ContainsKey(kvp.Key))
                {
                    dict[kvp.Key] += kvp.Value.pool.Count;
                }
                else
                {
                    dict.Add(kvp.Key, kvp.Value.pool.Count);
                }
                if (deactive.ContainsKey(kvp.Key))
                {
                    deactive[kvp.Key] += kvp.Value.pool.Count;
                }
                else
                {
                    deactive.Add(kvp.Key, kvp.Value.pool.Count);
                }
                deactiveCount += kvp.Value.pool.Count;
            }
            int totalCount = activeCount + deactiveCount;

            Debugger.Log("====== total(" + totalCount + ") ======");
            foreach (var kvp in dict)
            {
                Debugger.Log(kvp.Value + ":" + kvp.Key);
            }
            Debugger.Log("====== active(" + activeCount + ") ======");
            foreach (var kvp in active)
            {
                Debugger.Log(kvp.Value + ":" + kvp.Key);
            }
            Debugger.Log("====== deactive(" + deactiveCount + ") ======");
            foreach (var kvp in deactive)
            {
                Debugger.Log(kvp.Value + ":" + kvp.Key);
            }

            m_Cache.DumpInfo();
            Debugger.Log("====== done ======");
        }
    }
}
