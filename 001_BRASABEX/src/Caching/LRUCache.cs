/*
 * A cache of at most a given number of entries. Adding a key makes it the most recently used; when
 * the cache is full the least recently used entry goes out. Every entry that leaves, by eviction or
 * by Clear, is handed to the removal callback.
 */
using System;
using System.Collections.Generic;

namespace Caching
{
    public class LRUCache<TKey, TValue>
    {
        private readonly int m_Capacity;
        private readonly Action<TKey, TValue> m_OnRemove;
        private readonly LinkedList<KeyValuePair<TKey, TValue>> m_Order = new LinkedList<KeyValuePair<TKey, TValue>>();
        private readonly Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>> m_Nodes = new Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>>();

        public LRUCache(int capacity, Action<TKey, TValue> onRemove)
        {
            m_Capacity = Math.Max(1, capacity);
            m_OnRemove = onRemove;
        }

        public void Add(TKey key, TValue value)
        {
            LinkedListNode<KeyValuePair<TKey, TValue>> node;
            if (m_Nodes.TryGetValue(key, out node))
            {
                m_Order.Remove(node);
            }
            else if (m_Nodes.Count >= m_Capacity)
            {
                LinkedListNode<KeyValuePair<TKey, TValue>> last = m_Order.Last;
                m_Order.RemoveLast();
                m_Nodes.Remove(last.Value.Key);
                m_OnRemove?.Invoke(last.Value.Key, last.Value.Value);
            }
            m_Nodes[key] = m_Order.AddFirst(new KeyValuePair<TKey, TValue>(key, value));
        }

        public void Clear()
        {
            List<KeyValuePair<TKey, TValue>> removed = new List<KeyValuePair<TKey, TValue>>(m_Order);
            m_Order.Clear();
            m_Nodes.Clear();
            if (m_OnRemove == null)
            {
                return;
            }
            foreach (KeyValuePair<TKey, TValue> pair in removed)
            {
                m_OnRemove(pair.Key, pair.Value);
            }
        }
    }
}
