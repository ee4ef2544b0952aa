// Stand-in for the scroll picker asset (namespace Picker): a column of rows that snaps to one selected row,
// reusing a few item objects for any number of rows.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Picker
{
    public enum InitialPosition
    {
        Top,
        SelectItemIndex
    }

    public class MassivePickerScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public RectTransform content;
        public int itemCount;
        public float itemSize = 40f;
        public InitialPosition initialPosition;
        public int initialPositionItemIndex;
        public UnityEvent<int> onSelectItem = new UnityEvent<int>();

        readonly List<MassivePickerItem> m_Items = new List<MassivePickerItem>();
        [NonSerialized] bool m_Started;
        [NonSerialized] bool m_Dragging;
        [NonSerialized] float m_Pos;
        [NonSerialized] int m_Selected = -1;

        public int GetSelectedItemIndex()
        {
            if (!m_Started)
            {
                return Clamp(initialPosition == InitialPosition.SelectItemIndex ? initialPositionItemIndex : 0);
            }
            return Clamp((int)Math.Round(m_Pos / itemSize));
        }

        public void SelectItemByIndex(int index)
        {
            m_Pos = Clamp(index) * itemSize;
            Refresh();
        }

        int Clamp(int index)
        {
            return Math.Max(0, Math.Min(index, itemCount - 1));
        }

        protected override void Start()
        {
            base.Start();
            Transform root = content != null ? content : transform;
            m_Items.AddRange(root.GetComponentsInChildren<MassivePickerItem>(true));
            m_Started = true;
            SelectItemByIndex(initialPosition == InitialPosition.SelectItemIndex ? initialPositionItemIndex : 0);
        }

        protected virtual void Update()
        {
            if (!m_Started || m_Dragging)
            {
                return;
            }
            float target = GetSelectedItemIndex() * itemSize;
            if (m_Pos != target)
            {
                float step = itemSize * 10f * Time.deltaTime;
                m_Pos = Math.Abs(target - m_Pos) <= step ? target : m_Pos + Math.Sign(target - m_Pos) * step;
                Refresh();
            }
        }

        // Lays the item objects on the rows around the selected one; row i sits i rows below the selected row's place.
        void Refresh()
        {
            if (!m_Started || itemSize <= 0f)
            {
                return;
            }
            m_Pos = Math.Max(0f, Math.Min(m_Pos, Math.Max(0, itemCount - 1) * itemSize));
            int selected = GetSelectedItemIndex();
            int n = m_Items.Count;
            int first = Math.Max(0, Math.Min(selected - n / 2, itemCount - n));
            for (int k = 0; k < n; k++)
            {
                MassivePickerItem item = m_Items[k];
                int idx = first + k;
                bool show = idx < itemCount;
                item.gameObject.SetActive(show);
                if (!show)
                {
                    continue;
                }
                if (item.itemIndex != idx)
                {
                    item.itemIndex = idx;
                    item.SetItemContents(this, idx);
                }
                float offset = idx * itemSize - m_Pos;
                RectTransform rt = item.transform as RectTransform;
                if (rt != null)
                {
                    rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, -offset);
                }
                item.SetDistance(offset / itemSize);
            }
            if (selected != m_Selected)
            {
                m_Selected = selected;
                onSelectItem.Invoke(selected);
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            m_Dragging = true;
        }

        public void OnDrag(PointerEventData eventData)
        {
            m_Pos += eventData.delta.y;
            Refresh();
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            m_Dragging = false;
        }
    }

    public class MassivePickerItem : MonoBehaviour
    {
        [NonSerialized] internal int itemIndex = -1;

        protected virtual void Awake()
        {
        }

        public virtual void SetItemContents(MassivePickerScrollRect scrollRect, int itemIndex)
        {
        }

        // distance: how many rows away from the selected place this item is.
        internal virtual void SetDistance(float distance)
        {
        }
    }

    public class MassiveZoomPickerItem : MassivePickerItem
    {
        public RectTransform zoomItem;
        public float minScale = 0.7f;

        internal override void SetDistance(float distance)
        {
            if (zoomItem != null)
            {
                float s = 1f - (1f - minScale) * Math.Min(1f, Math.Abs(distance));
                zoomItem.localScale = new Vector3(s, s, 1f);
            }
        }
    }
}
