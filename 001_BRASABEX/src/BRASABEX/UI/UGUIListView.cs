/*
 * A plain (not recycled) list: it keeps one copy of the item template per entry under the content
 * and lets Lua fill each copy through a callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BRASABEX.UI
{
    public class UGUIListView : MonoBehaviour
    {
        public GameObject m_ItemTemplate;
        public Transform m_Content;
        public Action<int, GameObject> onUpdateItem;

        private readonly List<GameObject> m_Items = new List<GameObject>();

        public int ItemCount
        {
            get { return m_Items.Count; }
        }

        public void SetItemCount(int count)
        {
            Transform parent = m_Content != null ? m_Content : transform;
            while (m_Items.Count < count)
            {
                GameObject item = Instantiate(m_ItemTemplate, parent);
                m_Items.Add(item);
            }
            while (m_Items.Count > count)
            {
                Destroy(m_Items[m_Items.Count - 1]);
                m_Items.RemoveAt(m_Items.Count - 1);
            }
            if (m_ItemTemplate != null && m_ItemTemplate.transform.parent == parent)
            {
                m_ItemTemplate.SetActive(false);
            }
            for (int i = 0; i < m_Items.Count; ++i)
            {
                m_Items[i].SetActive(true);
                if (onUpdateItem != null)
                {
                    onUpdateItem(i, m_Items[i]);
                }
            }
        }

        public GameObject GetItem(int index)
        {
            return index >= 0 && index < m_Items.Count ? m_Items[index] : null;
        }
    }
}
