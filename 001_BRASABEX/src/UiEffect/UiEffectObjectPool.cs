/*
 * Keeps released objects of type T for reuse: Get hands out a kept object or a new one, Release
 * takes one back. The optional actions run on each object handed out and taken back.
 */
using System.Collections.Generic;
using UnityEngine.Events;

namespace UiEffect
{
    public class UiEffectObjectPool<T> where T : new()
    {
        private readonly Stack<T> m_Free = new Stack<T>();
        private readonly UnityAction<T> m_OnGet;
        private readonly UnityAction<T> m_OnRelease;

        public UiEffectObjectPool(UnityAction<T> onGet, UnityAction<T> onRelease)
        {
            m_OnGet = onGet;
            m_OnRelease = onRelease;
        }

        public T Get()
        {
            T item = m_Free.Count > 0 ? m_Free.Pop() : new T();
            if (m_OnGet != null)
            {
                m_OnGet(item);
            }
            return item;
        }

        public void Release(T item)
        {
            if (item == null || m_Free.Contains(item))
            {
                return;
            }
            if (m_OnRelease != null)
            {
                m_OnRelease(item);
            }
            m_Free.Push(item);
        }
    }
}
