/*
 * Pool of reusable UI objects: despawned objects are parked inactive under this object, tagged with
 * their pool name, and handed out again by Spawn before any new copy is made.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RENNOTIA
{
    public class ResourceManager : MonoBehaviour
    {
        public static ResourceManager Instance;

        private readonly Dictionary<string, Stack<PoolObject>> m_Pools = new Dictionary<string, Stack<PoolObject>>();

        void Awake()
        {
            Instance = this;
        }

        void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        public GameObject Spawn(string poolName, GameObject prefab, Transform parent)
        {
            Stack<PoolObject> pool;
            PoolObject po = null;
            if (m_Pools.TryGetValue(poolName, out pool))
            {
                while (pool.Count > 0 && po == null)
                {
                    po = pool.Pop();
                }
            }
            if (po == null)
            {
                GameObject go = Instantiate(prefab);
                po = go.GetComponent<PoolObject>();
                if (po == null)
                {
                    po = go.AddComponent<PoolObject>();
                }
                po.poolName = poolName;
            }
            po.isPooled = false;
            po.transform.SetParent(parent, false);
            po.gameObject.SetActive(true);
            return po.gameObject;
        }

        public void Despawn(GameObject go)
        {
            PoolObject po = go.GetComponent<PoolObject>();
            if (po == null || string.IsNullOrEmpty(po.poolName))
            {
                Destroy(go);
                return;
            }
            Stack<PoolObject> pool;
            if (!m_Pools.TryGetValue(po.poolName, out pool))
            {
                pool = new Stack<PoolObject>();
                m_Pools.Add(po.poolName, pool);
            }
            po.isPooled = true;
            go.SetActive(false);
            go.transform.SetParent(transform, false);
            pool.Push(po);
        }
    }
}
