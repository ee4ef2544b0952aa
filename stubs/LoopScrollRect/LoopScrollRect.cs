// Stand-in for the LoopScrollRect library (the project's modified fork): a scroll view that keeps only the rows
// around its viewport, taking cells from the prefab source, recycling them and filling each with UpdateData(idx).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [Serializable]
    public class LoopScrollPrefabSource
    {
        public GameObject prefab;

        readonly Stack<GameObject> m_Pool = new Stack<GameObject>();

        public virtual GameObject GetObject()
        {
            while (m_Pool.Count > 0)
            {
                GameObject go = m_Pool.Pop();
                if (go != null)
                {
                    return go;
                }
            }
            return prefab != null ? Object.Instantiate(prefab) : null;
        }

        public virtual void ReturnObject(Transform item)
        {
            item.gameObject.SetActive(false);
            m_Pool.Push(item.gameObject);
        }
    }

    /// <summary>
    /// Only drags move this stub. The real library takes scroll-wheel input (IScrollHandler),
    /// scrollbars, inertia and elasticity from Unity's ScrollRect, and this stub has none of them.
    /// </summary>
    public abstract class LoopScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public LoopScrollPrefabSource prefabSource = new LoopScrollPrefabSource();
        public int totalCount;
        public RectTransform content;
        public RectTransform viewport;
        public UnityEvent<Vector2> onValueChanged = new UnityEvent<Vector2>();
        public UnityEvent onFirstLateUpdateCb;

        protected int itemTypeStart;
        protected int itemTypeEnd;
        protected float threshold;
        protected int directionSign;
        protected GridLayoutGroup m_GridLayout;

        [NonSerialized] HorizontalOrVerticalLayoutGroup m_Layout;
        [NonSerialized] bool m_Inited;
        [NonSerialized] bool m_FirstLate;
        [NonSerialized] float m_Pos;
        [NonSerialized] float m_Size;
        [NonSerialized] float m_LastPos;
        [NonSerialized] int m_Origin;

        public bool isDragging { get; private set; }

        protected abstract float GetSize(RectTransform item);

        protected abstract float GetDimension(Vector2 vector);

        protected abstract Vector2 GetVector(float value);

        protected abstract bool UpdateItems(Bounds viewBounds, Bounds contentBounds);

        protected float contentSpacing
        {
            get
            {
                Init();
                if (m_GridLayout != null)
                {
                    return Math.Abs(GetDimension(m_GridLayout.spacing));
                }
                return m_Layout != null ? m_Layout.spacing : 0f;
            }
        }

        protected int contentConstraintCount
        {
            get
            {
                Init();
                return m_GridLayout != null && m_GridLayout.constraint != GridLayoutGroup.Constraint.Flexible ? Math.Max(1, m_GridLayout.constraintCount) : 1;
            }
        }

        float ViewLength
        {
            get
            {
                RectTransform v = viewport != null ? viewport : transform as RectTransform;
                return v != null ? Math.Abs(GetDimension(v.rect.size)) : 0f;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            Init();
        }

        void Init()
        {
            if (!m_Inited && content != null)
            {
                m_Inited = true;
                m_GridLayout = content.GetComponent<GridLayoutGroup>();
                m_Layout = content.GetComponent<HorizontalOrVerticalLayoutGroup>();
            }
        }

        protected virtual void LateUpdate()
        {
            if (content == null)
            {
                return;
            }
            UpdateBounds();
            if (m_FirstLate)
            {
                m_FirstLate = false;
                if (onFirstLateUpdateCb != null)
                {
                    onFirstLateUpdateCb.Invoke();
                }
            }
        }

        public void ClearCells()
        {
            totalCount = 0;
            itemTypeStart = 0;
            itemTypeEnd = 0;
            ReturnAll();
        }

        public virtual void RefreshCells()
        {
            if (content == null)
            {
                return;
            }
            itemTypeEnd = itemTypeStart;
            for (int i = 0; i < content.childCount; i++)
            {
                if (totalCount < 0 || itemTypeEnd < totalCount)
                {
                    Fill(content.GetChild(i), itemTypeEnd);
                    itemTypeEnd++;
                }
                else
                {
                    ReturnObjectAndSendMessage(content.GetChild(i));
                    i--;
                }
            }
            m_FirstLate = true;
        }

        // Rebuilds the cells so that the row holding item offset starts at the top (left) of the view.
        public void RefillCells(int offset = 0, bool animate = false)
        {
            if (content == null)
            {
                return;
            }
            int rows = contentConstraintCount;
            offset = Math.Max(0, totalCount >= 0 ? Math.Min(offset, totalCount - 1) : offset);
            ReturnAll();
            itemTypeStart = offset - offset % rows;
            m_Origin = itemTypeStart;
            itemTypeEnd = itemTypeStart;
            while (m_Size < ViewLength && NewItemAtEnd(animate) > 0)
            {
            }
            UpdateBounds();
        }

        // Rebuilds the cells so that the last item ends at the bottom (right) of the view.
        public void RefillCellsFromEnd(int offset = 0)
        {
            if (content == null || totalCount < 0)
            {
                return;
            }
            int rows = contentConstraintCount;
            ReturnAll();
            int end = Math.Max(0, totalCount - offset);
            itemTypeEnd = end + (end % rows == 0 ? 0 : rows - end % rows);
            itemTypeStart = itemTypeEnd;
            m_Origin = 0;
            while (m_Size < ViewLength && NewItemAtStart() > 0)
            {
            }
            m_Pos = m_Size - ViewLength;
            UpdateBounds();
        }

        public void ChangeContentAnchoredPosition(Vector2 position, Vector2 offsets)
        {
            if (content == null)
            {
                return;
            }
            // The position counts from the row that the last refill put at the start of the view.
            int rows = contentConstraintCount;
            int before = (m_Origin - itemTypeStart) / rows;
            float pos = -directionSign * GetDimension(position + offsets);
            for (int r = 0; r < before && r * rows < content.childCount; r++)
            {
                pos += RowSize(r * rows, rows);
            }
            float rowSize, scrollable;
            if (before < 0 && Measure(out rowSize, out scrollable))
            {
                pos += before * rowSize;
            }
            m_Pos = pos;
            UpdateBounds();
        }

        public float verticalNormalizedPosition
        {
            get
            {
                return directionSign < 0 ? 1f - Progress() : 0f;
            }
            set
            {
                if (directionSign < 0)
                {
                    SetProgress(1f - value);
                }
            }
        }

        // 0 at the start of the list, 1 at its end, from the rows present and their mean size.
        float Progress()
        {
            float rowSize, scrollable;
            if (!Measure(out rowSize, out scrollable))
            {
                return 0f;
            }
            float pos = itemTypeStart / contentConstraintCount * rowSize + m_Pos;
            return Math.Max(0f, Math.Min(1f, pos / scrollable));
        }

        void SetProgress(float p)
        {
            float rowSize, scrollable;
            if (!Measure(out rowSize, out scrollable))
            {
                return;
            }
            float pos = Math.Max(0f, Math.Min(1f, p)) * scrollable;
            int row = (int)(pos / rowSize);
            RefillCells(row * contentConstraintCount);
            m_Pos = pos - (itemTypeStart / contentConstraintCount) * rowSize;
            UpdateBounds();
        }

        bool Measure(out float rowSize, out float scrollable)
        {
            int present = (itemTypeEnd - itemTypeStart + contentConstraintCount - 1) / contentConstraintCount;
            rowSize = present > 0 ? m_Size / present : 0f;
            int rows = (Math.Max(0, totalCount) + contentConstraintCount - 1) / contentConstraintCount;
            scrollable = rowSize * rows - ViewLength;
            return rowSize > 0f && scrollable > 0f;
        }

        public virtual RectTransform InstantiateNextItem(int itemIdx, bool doAnimator = false)
        {
            GameObject go = prefabSource != null ? prefabSource.GetObject() : null;
            if (go == null)
            {
                return null;
            }
            RectTransform rt = go.GetComponent<RectTransform>();
            rt.SetParent(content, false);
            go.SetActive(true);
            Fill(rt, itemIdx);
            if (doAnimator)
            {
                go.SendMessage("StartAnimator", itemIdx, SendMessageOptions.DontRequireReceiver);
            }
            return rt;
        }

        void Fill(Transform item, int idx)
        {
            item.gameObject.SendMessage("UpdateData", idx, SendMessageOptions.DontRequireReceiver);
        }

        protected void ReturnObjectAndSendMessage(Transform item)
        {
            item.gameObject.SendMessage("ScrollCellReturn", SendMessageOptions.DontRequireReceiver);
            item.SetParent(transform, false);
            if (prefabSource != null)
            {
                prefabSource.ReturnObject(item);
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }

        void ReturnAll()
        {
            for (int i = content.childCount - 1; i >= 0; i--)
            {
                ReturnObjectAndSendMessage(content.GetChild(i));
            }
            m_Pos = 0f;
            m_Size = 0f;
            threshold = 0f;
        }

        float ItemSize(RectTransform item)
        {
            float size = GetSize(item);
            if (size <= contentSpacing)
            {
                size = contentSpacing + Math.Abs(GetDimension(item.rect.size));
            }
            return Math.Max(size, 1f);
        }

        float RowSize(int first, int count)
        {
            float size = 0f;
            for (int i = first; i < first + count && i < content.childCount; i++)
            {
                size = Math.Max(size, ItemSize(content.GetChild(i) as RectTransform));
            }
            return size;
        }

        int LastRowCount
        {
            get
            {
                int rest = (itemTypeEnd - itemTypeStart) % contentConstraintCount;
                return rest == 0 ? contentConstraintCount : rest;
            }
        }

        protected float NewItemAtEnd(bool doAnimator = false)
        {
            if (totalCount >= 0 && itemTypeEnd >= totalCount)
            {
                return 0f;
            }
            int first = content.childCount;
            for (int i = 0; i < contentConstraintCount && (totalCount < 0 || itemTypeEnd < totalCount); i++)
            {
                if (InstantiateNextItem(itemTypeEnd, doAnimator) == null)
                {
                    break;
                }
                itemTypeEnd++;
            }
            float size = RowSize(first, content.childCount - first);
            m_Size += size;
            return size;
        }

        protected float DeleteItemAtEnd()
        {
            int count = LastRowCount;
            if (content.childCount <= count)
            {
                return 0f;
            }
            float size = RowSize(content.childCount - count, count);
            for (int i = 0; i < count; i++)
            {
                ReturnObjectAndSendMessage(content.GetChild(content.childCount - 1));
                itemTypeEnd--;
            }
            m_Size -= size;
            return size;
        }

        protected float NewItemAtStart(bool doAnimator = false)
        {
            int rows = contentConstraintCount;
            if (itemTypeStart < rows)
            {
                return 0f;
            }
            int added = 0;
            for (int i = 0; i < rows; i++)
            {
                RectTransform rt = InstantiateNextItem(itemTypeStart - 1, doAnimator);
                if (rt == null)
                {
                    break;
                }
                rt.SetAsFirstSibling();
                itemTypeStart--;
                added++;
            }
            float size = RowSize(0, added);
            m_Size += size;
            m_Pos += size;
            return size;
        }

        protected float DeleteItemAtStart()
        {
            int rows = contentConstraintCount;
            if (content.childCount <= rows || (totalCount >= 0 && itemTypeEnd >= totalCount && m_Size - RowSize(0, rows) < ViewLength))
            {
                return 0f;
            }
            float size = RowSize(0, rows);
            for (int i = 0; i < rows; i++)
            {
                ReturnObjectAndSendMessage(content.GetChild(0));
                itemTypeStart++;
            }
            m_Size -= size;
            m_Pos -= size;
            return size;
        }

        // Bounds in the view's frame: the view spans advance 0..length, the content starts at -m_Pos.
        Bounds Span(float a0, float a1)
        {
            float c0 = directionSign * a0, c1 = directionSign * a1;
            return new Bounds(GetVector((c0 + c1) * 0.5f), GetVector(Math.Abs(c1 - c0)));
        }

        void UpdateBounds()
        {
            if (directionSign == 0)
            {
                return;
            }
            for (int pass = 0; pass < 2; pass++)
            {
                for (int guard = 0; guard < 1000 && UpdateItems(Span(0f, ViewLength), Span(-m_Pos, m_Size - m_Pos)); guard++)
                {
                }
                if (totalCount >= 0 && itemTypeEnd >= totalCount)
                {
                    m_Pos = Math.Min(m_Pos, m_Size - ViewLength);
                }
                if (itemTypeStart <= 0)
                {
                    m_Pos = Math.Max(m_Pos, 0f);
                }
            }
            Layout();
            if (m_Pos != m_LastPos)
            {
                m_LastPos = m_Pos;
                onValueChanged.Invoke(new Vector2(directionSign > 0 ? Progress() : 0f, verticalNormalizedPosition));
            }
        }

        // Places the rows one after another (unless a layout group on the content does it) and moves the content.
        void Layout()
        {
            int rows = contentConstraintCount;
            float a = 0f;
            bool place = content.GetComponent<LayoutGroup>() == null;
            for (int i = 0; i < content.childCount; i += rows)
            {
                if (place)
                {
                    for (int k = i; k < i + rows && k < content.childCount; k++)
                    {
                        ((RectTransform)content.GetChild(k)).anchoredPosition = GetVector(directionSign * a);
                    }
                }
                a += RowSize(i, rows);
            }
            m_Size = a;
            Vector2 size = content.sizeDelta;
            content.sizeDelta = size - GetVector(GetDimension(size)) + GetVector(a);
            Vector2 pos = content.anchoredPosition;
            content.anchoredPosition = pos - GetVector(GetDimension(pos)) + GetVector(-directionSign * m_Pos);
            if (!place)
            {
                LayoutRebuilder.MarkLayoutForRebuild(content);
            }
        }

        /// <summary>
        /// Any pointer button starts a drag here, with no IsActive check; the real library, like
        /// ScrollRect, drags only with the left button on an active component.
        /// </summary>
        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            isDragging = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (isDragging && content != null)
            {
                // The content follows the pointer with no elastic overscroll, because UpdateBounds
                // clamps it once either end of the list is reached. The real library, like
                // ScrollRect, lets it stretch past an end and spring back.
                m_Pos -= directionSign * GetDimension(eventData.delta);
                UpdateBounds();
            }
        }

        /// <summary>
        /// Movement stops on release here; the real library keeps scrolling by inertia.
        /// </summary>
        public virtual void OnEndDrag(PointerEventData eventData)
        {
            isDragging = false;
        }
    }
}
