/*
 * Keeps pending resource loads in three tiers keyed by path. m_Cache holds strong entries ranked
 * by importance and last access. Release, TryFree and Clear demote them to weak references in
 * m_WeakCache, and Fetch with needCache promotes a still-useful weak entry back to a strong one. A
 * separate weak map, m_ResourceCache, holds plain Unity objects added through AddResource.
 * TryFreeWeakCache drops entries whose targets are gone, and TryFree calls it after halving the
 * strong tier once it exceeds m_MaxEntry.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace BRASABEX.Engine
{
    // 资源缓存管理
    public class CResourceCache
    {
        /// <summary>
        /// Sorting with this comparison puts the entries to keep first. When the flag is on,
        /// important entries go ahead of the others; after that the most recently touched come
        /// first, since o's time is compared to this one's. So, at equal importance, an entry
        /// touched later sorts before one touched earlier.
        /// </summary>
        private class CCacheEntry : IComparable<CCacheEntry>
        {
            public WaitForResourceLoad m_Data;              // 缓存的资源数据
            private DateTime m_LastAccessTime;              // 最后访问时间戳
            public bool m_Important;                        // 是否为重要资源，不会释放

            public CCacheEntry(WaitForResourceLoad data, bool important)
            {
                m_Data = data;
                m_Important = important;
            }

            /// <summary>
            /// Add and every strong-cache hit in Fetch call this, and the stamp drives the recency
            /// order.
            /// </summary>
            public void Touch()
            {
                m_LastAccessTime = DateTime.Now;
            }

            public int CompareTo(CCacheEntry o)
            {
                if (CResourceCache.s_UseImportantCache)
                {
                   if (m_Important == o.m_Important)
                        return o.m_LastAccessTime.CompareTo(m_LastAccessTime);
                    else
                        return m_Important ? -1 : 1;     //m_Important 类型大的排在前面
                }
                else
                {
                    return o.m_LastAccessTime.CompareTo(m_LastAccessTime);
                }
            }
        }

        /// <summary>
        /// Shared by every cache; it decides both whether CompareTo ranks important entries first
        /// and whether Clear spares them.
        /// </summary>
        public static bool s_UseImportantCache = true; // 需要判断 是否使用重要资源列表清理

        /// <summary>
        /// Only TryFree checks this limit, so Add can push the strong tier past it.
        /// </summary>
        private int m_MaxEntry;																				// 最大缓存条目数
        private Dictionary<string, CCacheEntry> m_Cache = new Dictionary<string, CCacheEntry>();			// 资源缓存字典
        private Dictionary<string, WeakReference> m_WeakCache = new Dictionary<string, WeakReference>();	// 弱引用缓存字典，非UnityEngine.Object类型资源的弱引用

        private Dictionary<string, WeakReference> m_ResourceCache = new Dictionary<string, WeakReference>();   //引用计数为0 的 资源放在这里

        // 构造缓存管理对象
        public CResourceCache(int maxEntry)
        {
            m_MaxEntry = maxEntry;
        }
        public int ResourceCacheCount { get { return m_ResourceCache.Count; } }
        // 增加资源对象
        public void Add(WaitForResourceLoad data, bool needCache,bool important)
        {
            // Dictionary.Add throws if the path is already in the chosen tier. A strong entry is
            // stamped now so it ranks as most recent, while a weak one can be collected once
            // nothing else references the wait.
            if (needCache)
            {
                CCacheEntry entry = new CCacheEntry(data, important) ;
                entry.Touch();
                m_Cache.Add(data.Path, entry);
            }
            else
            {
                WeakReference entryRef = new WeakReference(data);
                m_WeakCache.Add(data.Path, entryRef);
            }
        }

        // 获取资源对象
        public WaitForResourceLoad Fetch(string path, bool needCache, bool important)
        {
            // The important flag only matters when a weak entry is promoted; a strong hit keeps
            // its existing flag.
            CCacheEntry entry;
            if (m_Cache.TryGetValue(path, out entry))
            {
                entry.Touch();
                return entry.m_Data;
            }
            else
            {
                // 尝试从弱引用缓存中获取资源对象
                WeakReference entryRef;
                if (m_WeakCache.TryGetValue(path, out entryRef))
                {
                    // The entry leaves the weak tier whether or not it is promoted. Since the path
                    // was absent from m_Cache, the Add below succeeds and the recursive Fetch
                    // returns the entry from there, touched.
                    if (needCache)
                    {
                        m_WeakCache.Remove(path);

                        if (entryRef.IsAlive)
                        {
                            WaitForResourceLoad wait = entryRef.Target as WaitForResourceLoad;
                            if (wait != null)
                            {
                                // A wait that is still loading, or that has loaded a resource, is
                                // kept. One that finished with a null Resource counts as failed
                                // and is dropped, so Fetch returns null.
                                if (!wait.IsReady() || wait.Resource != null)
                                {
                                    // 暂时不处理异步尚未完成的资源对象
                                    Add(wait, needCache, important);
                                    return Fetch(path, needCache,important);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without needCache, a live entry is returned as it is and stays weak,
                        // while dead or failed entries are removed.
                        if (entryRef.IsAlive)
                        {
                            WaitForResourceLoad wait = entryRef.Target as WaitForResourceLoad;
                            if (wait != null)
                            {
                                if (!wait.IsReady() || wait.Resource != null)
                                {
                                    // 暂时不处理异步尚未完成的资源对象
                                    return wait;
                                }
                            }
                        }
                        m_WeakCache.Remove(path);
                    }
                }
            }
            return null;
        }

        //增加 直接保存图片的 缓存字典
        public void AddResource(string path, UnityEngine.Object res)
        {
            // Adding a path that is already present throws.
            WeakReference entryRef = new WeakReference(res);
            m_ResourceCache.Add(path, entryRef);
        }
        public UnityEngine.Object FetchResource(string path)
        {
            
            WeakReference entryRef;
            if (m_ResourceCache.TryGetValue(path, out entryRef))
            {
                if (entryRef.IsAlive)
                {
                    UnityEngine.Object resource = entryRef.Target as UnityEngine.Object;
                    // This comparison uses UnityEngine.Object's equality, so a destroyed object
                    // also counts as gone and its entry is removed.
                    if (resource != null)
                    {
                        return resource;
                    }

                }
                // 不可访问的弱引用对象，删除并重新加载
                m_ResourceCache.Remove(path);
            }
            
            return null;
        }


        // 释放资源对象，从缓存中移除，加入弱引用缓存
        public void Release(string path)
        {
            // Paths that are only in the weak tier, or unknown, are ignored.
            CCacheEntry entry;
            if (m_Cache.TryGetValue(path, out entry))
            {
                m_Cache.Remove(path);

                WeakReference entryRef = new WeakReference(entry.m_Data);
                m_WeakCache.Add(path, entryRef);
            }
        }

        // 尝试释放，一旦缓存资源数量超标，就释放一半
        public void TryFree()
        {
            int size = m_Cache.Count;
            // Example: with m_MaxEntry 10 and 11 entries, half is 5. The first 5 in sorted order
            // stay strong and the other 6 become weak references, so the strong tier drops to size
            // / 2 rounded down, not to the limit.
            if (size > m_MaxEntry)
            {
                CCacheEntry[] entries = new CCacheEntry[size];
                m_Cache.Values.CopyTo(entries, 0);
                // Array.Sort uses CCacheEntry.CompareTo, so the entries to keep come first.
                Array.Sort(entries);

                int half = size / 2;
                Dictionary<string, CCacheEntry> newCache = new Dictionary<string, CCacheEntry>();
                for (int i = 0; i < half; ++i)
                {
                    CCacheEntry entry = entries[i];
                    newCache.Add(entry.m_Data.Path, entry);
                }

                m_Cache = newCache;

                for (int i = half; i < size; ++i)
                {
                    CCacheEntry entry = entries[i];

                    WeakReference entryRef = new WeakReference(entry.m_Data);
                    m_WeakCache.Add(entry.m_Data.Path, entryRef);
                }

                // Pruning runs here only when halving happened.
                TryFreeWeakCache();
            }
        }

        public void Clear()
        {
            // With the flag on, important entries stay strong and the rest become weak; with it
            // off, every entry becomes weak.
            if (s_UseImportantCache)
            {
                Dictionary<string, CCacheEntry> newCache = new Dictionary<string, CCacheEntry>();

                foreach (KeyValuePair<string, CCacheEntry> cache in m_Cache)
                {
                    if (cache.Value.m_Important == true)
                    {
                        newCache.Add(cache.Key, cache.Value);
                    }
                    else
                    {
                        WeakReference entryRef = new WeakReference(cache.Value.m_Data);
                        m_WeakCache.Add(cache.Key, entryRef);
                    }
                }
                m_Cache = newCache;
            }
            else
            {

                foreach (KeyValuePair<string, CCacheEntry> cache in m_Cache)
                {
                    WeakReference entryRef = new WeakReference(cache.Value.m_Data);
                    m_WeakCache.Add(cache.Key, entryRef);
                }
                m_Cache.Clear();
            }
        }

        public void TryFreeWeakCache()
        {
            // Each weak map is rebuilt, keeping only references that are alive and have a non-null
            // target.
            if (m_WeakCache.Count > 0)
            {
                Dictionary<string, WeakReference> newCache = new Dictionary<string, WeakReference>();

                foreach (KeyValuePair<string, WeakReference> cache in m_WeakCache)
                {
                    if (cache.Value.IsAlive)
                    {
                        if (cache.Value.Target != null)
                        {
                            newCache.Add(cache.Key, cache.Value);
                        }
                    }
                }
                m_WeakCache = newCache;
            }


            if (m_ResourceCache.Count > 0)
            {
                Dictionary<string, WeakReference> newCache = new Dictionary<string, WeakReference>();

                foreach (KeyValuePair<string, WeakReference> cache in m_ResourceCache)
                {
                    if (cache.Value.IsAlive)
                    {
                        if (cache.Value.Target != null)
                        {
                            newCache.Add(cache.Key, cache.Value);
                        }
                    }
                }
                m_ResourceCache = newCache;
            }


        }

        /// <summary>
        /// Logs every key per tier, marking weak entries alive or dead, and changes nothing.
        /// </summary>
        public void DumpInfo()
        {
            Debugger.Log("====== cache(" + m_Cache.Count + ") ======");
            foreach (KeyValuePair<string, CCacheEntry> cache in m_Cache)
            {
                Debugger.Log(cache.Key);
            }

            Debugger.Log("====== weak cache(" + m_WeakCache.Count + ") ======");
            foreach (KeyValuePair<string, WeakReference> cache in m_WeakCache)
            {
                Debugger.Log(cache.Key + "," + (cache.Value.IsAlive ? "alive" : "dead"));
            }

            Debugger.Log("====== resource cache(" + m_ResourceCache.Count + ") ======");
            foreach (KeyValuePair<string, WeakReference> cache in m_ResourceCache) {
                Debugger.Log(cache.Key + "," + (cache.Value.IsAlive ? "alive" : "dead"));
            }

        }
    }
}
