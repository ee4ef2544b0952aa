/*
 * Pools instances of the m_ScratchMaskGo prefab. Start creates 100 copies under this object and
 * pushes them on a stack. GetNextAvailableObject pops one, or returns null when the stack is
 * empty. ReturnObjectToPool deactivates an object and pushes it back, up to the same limit of 100.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScratchMaskPool : MonoBehaviour
{
    /// <summary>
    /// Sets both how many copies InitPool creates and how many ReturnObjectToPool will hold.
    /// </summary>
    private static readonly int MAX_COUNT_IN_POOL = 100;

    public GameObject m_ScratchMaskGo;

    private Stack<GameObject> m_ScratchMaskPool = new Stack<GameObject>();

    bool m_bInited = false;
    void Start()
    {
        InitPool();
    }

    /// <summary>
    /// 从池里获取下一个对象
    /// </summary>
    public GameObject GetNextAvailableObject(bool autoActive)
    {
        // When the stack is empty this returns null and creates nothing, so callers must handle
        // null.
        if (m_ScratchMaskPool.Count < 1)
        {
            return null;
        }
        GameObject result = m_ScratchMaskPool.Pop();
        result.SetActive(autoActive);

        return result;
    }

    /// <summary>
    /// 把用过的对象放回池里
    /// </summary>
    public void ReturnObjectToPool(GameObject go)
    {
        if (null == go)
        {
            return;
        }
        // When the pool already holds 100, the object is left as it is: still active and not
        // re-parented.
        if (MAX_COUNT_IN_POOL == m_ScratchMaskPool.Count)
        {
            return;
        }

        go.SetActive(false);
        m_ScratchMaskPool.Push(go);
        // Passing false keeps the object's local transform values when it moves under the pool.
        go.transform.SetParent(this.transform,false );
    }

        /// <summary>
        /// 初始化
        /// </summary>
        void InitPool()
    {
        // The m_bInited flag makes repeated calls create the copies only once.
        if (false == m_bInited)
        {
            for (int i = 0; i < MAX_COUNT_IN_POOL; ++i)
            {
                GameObject explosionGo = Instantiate(m_ScratchMaskGo) as GameObject;
                explosionGo.transform.SetParent(this.gameObject.transform);

                explosionGo.transform.localPosition = Vector3.zero;
                explosionGo.transform.localEulerAngles = Vector3.zero;

                explosionGo.transform.localScale = new Vector3(200f, 200f, 1.0f);


                m_ScratchMaskPool.Push(explosionGo);
            }
            m_bInited = true;
        }
    }
}
