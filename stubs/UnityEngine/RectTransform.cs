// Stand-in for the Unity engine: RectTransform (anchors, pivot and size as state, plain arithmetic).
namespace UnityEngine
{
    /// <summary>
    /// Anchors, pivot and sizeDelta are kept as fields. The rect, anchoredPosition and offsets are
    /// worked out from those fields and the parent's rect on every read, so nothing is cached. A
    /// parent that is not a RectTransform counts as size zero at the origin. Changing anchors or
    /// sizeDelta sends OnRectTransformDimensionsChange through EngineLoop, while setting pivot
    /// sends nothing.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        Vector2 m_anchorMin = new Vector2(0.5f, 0.5f);
        Vector2 m_anchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_pivot = new Vector2(0.5f, 0.5f);
        Vector2 m_sizeDelta = new Vector2(100f, 100f);

        public enum Edge
        {
            Left,
            Right,
            Top,
            Bottom
        }

        public enum Axis
        {
            Horizontal,
            Vertical
        }

        public Vector2 anchorMin
        {
            get { return m_anchorMin; }
            set
            {
                if (m_anchorMin != value)
                {
                    m_anchorMin = value;
                    DimensionsChanged();
                }
            }
        }

        public Vector2 anchorMax
        {
            get { return m_anchorMax; }
            set
            {
                if (m_anchorMax != value)
                {
                    m_anchorMax = value;
                    DimensionsChanged();
                }
            }
        }

        public Vector2 pivot
        {
            get { return m_pivot; }
            set { m_pivot = value; }
        }

        public Vector2 sizeDelta
        {
            get { return m_sizeDelta; }
            set
            {
                if (m_sizeDelta != value)
                {
                    m_sizeDelta = value;
                    DimensionsChanged();
                }
            }
        }

        void DimensionsChanged()
        {
            if (m_gameObject != null)
            {
                EngineLoop.Notify(m_gameObject, "OnRectTransformDimensionsChange", true);
            }
        }

        Vector2 ParentSize
        {
            get
            {
                RectTransform p = m_parent as RectTransform;
                if (p == null)
                {
                    return new Vector2(0f, 0f);
                }
                Rect r = p.rect;
                return new Vector2(r.width, r.height);
            }
        }

        // Where the anchors put the pivot in the parent's local space.
        Vector2 AnchorReference
        {
            get
            {
                RectTransform p = m_parent as RectTransform;
                if (p == null)
                {
                    return new Vector2(0f, 0f);
                }
                Rect r = p.rect;
                float ax = m_anchorMin.x + (m_anchorMax.x - m_anchorMin.x) * m_pivot.x;
                float ay = m_anchorMin.y + (m_anchorMax.y - m_anchorMin.y) * m_pivot.y;
                return new Vector2(r.x + r.width * ax, r.y + r.height * ay);
            }
        }

        public Vector2 anchoredPosition
        {
            get
            {
                Vector2 a = AnchorReference;
                return new Vector2(m_localPosition.x - a.x, m_localPosition.y - a.y);
            }
            set
            {
                Vector2 a = AnchorReference;
                localPosition = new Vector3(value.x + a.x, value.y + a.y, m_localPosition.z);
            }
        }

        public Vector3 anchoredPosition3D
        {
            get
            {
                Vector2 p = anchoredPosition;
                return new Vector3(p.x, p.y, m_localPosition.z);
            }
            set
            {
                anchoredPosition = new Vector2(value.x, value.y);
                localPosition = new Vector3(m_localPosition.x, m_localPosition.y, value.z);
            }
        }

        public Rect rect
        {
            get
            {
                Vector2 ps = ParentSize;
                float w = ps.x * (m_anchorMax.x - m_anchorMin.x) + m_sizeDelta.x;
                float h = ps.y * (m_anchorMax.y - m_anchorMin.y) + m_sizeDelta.y;
                return new Rect(-m_pivot.x * w, -m_pivot.y * h, w, h);
            }
        }

        public Vector2 offsetMin
        {
            get
            {
                Vector2 p = anchoredPosition;
                return new Vector2(p.x - m_sizeDelta.x * m_pivot.x, p.y - m_sizeDelta.y * m_pivot.y);
            }
            set
            {
                Vector2 o = offsetMin;
                float dx = value.x - o.x, dy = value.y - o.y;
                sizeDelta = new Vector2(m_sizeDelta.x - dx, m_sizeDelta.y - dy);
                Vector2 p = anchoredPosition;
                anchoredPosition = new Vector2(p.x + dx * (1f - m_pivot.x), p.y + dy * (1f - m_pivot.y));
            }
        }

        public Vector2 offsetMax
        {
            get
            {
                Vector2 p = anchoredPosition;
                return new Vector2(p.x + m_sizeDelta.x * (1f - m_pivot.x), p.y + m_sizeDelta.y * (1f - m_pivot.y));
            }
            set
            {
                Vector2 o = offsetMax;
                float dx = value.x - o.x, dy = value.y - o.y;
                sizeDelta = new Vector2(m_sizeDelta.x + dx, m_sizeDelta.y + dy);
                Vector2 p = anchoredPosition;
                anchoredPosition = new Vector2(p.x + dx * m_pivot.x, p.y + dy * m_pivot.y);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            Vector2 ps = ParentSize;
            if (axis == Axis.Horizontal)
            {
                sizeDelta = new Vector2(size - ps.x * (m_anchorMax.x - m_anchorMin.x), m_sizeDelta.y);
            }
            else
            {
                sizeDelta = new Vector2(m_sizeDelta.x, size - ps.y * (m_anchorMax.y - m_anchorMin.y));
            }
        }

        /// <summary>
        /// Unity logs an error and returns when the array is null or shorter than four; here there
        /// is no check, so such an array throws.
        /// </summary>
        public void GetLocalCorners(Vector3[] corners)
        {
            Rect r = rect;
            corners[0] = new Vector3(r.x, r.y, 0f);
            corners[1] = new Vector3(r.x, r.y + r.height, 0f);
            corners[2] = new Vector3(r.x + r.width, r.y + r.height, 0f);
            corners[3] = new Vector3(r.x + r.width, r.y, 0f);
        }

        public void GetWorldCorners(Vector3[] corners)
        {
            GetLocalCorners(corners);
            for (int i = 0; i < 4; i++)
            {
                corners[i] = TransformPoint(corners[i]);
            }
        }

        /// <summary>
        /// Unity recomputes pending layout here, but this body is empty, since every value here is
        /// derived afresh on each read.
        /// </summary>
        public void ForceUpdateRectTransforms()
        {
        }

        internal override void CopyState(Transform src)
        {
            base.CopyState(src);
            RectTransform r = src as RectTransform;
            if (r != null)
            {
                m_anchorMin = r.m_anchorMin;
                m_anchorMax = r.m_anchorMax;
                m_pivot = r.m_pivot;
                m_sizeDelta = r.m_sizeDelta;
            }
        }
    }
}
