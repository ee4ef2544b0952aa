/*
 * Snaps the scroll rect on this object so that, after a drag, the item nearest to the middle of the
 * view glides to the centre. Reports the centred item's index when a drag begins and ends, and
 * whenever the centred item changes.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BRASABEX.UI
{
    /// <summary>
    /// ScrollRect is read from this object in Awake. A drag end finds the item nearest the view
    /// centre and sets a snap target, and Update glides the content there. Update also reports the
    /// centred index on every frame it changes.
    /// </summary>
    public class ScrollRectCenter : MonoBehaviour, IBeginDragHandler, IEndDragHandler
    {
        public class IndexEvent : UnityEvent<int> { }

        public float snapSpeed = 10f;
        public IndexEvent onValueChanged = new IndexEvent();
        public IndexEvent onScrollRectCenterDragBegin = new IndexEvent();
        public IndexEvent onScrollRectCenterDragEnd = new IndexEvent();

        private ScrollRect m_ScrollRect;
        private bool m_Snapping;
        private Vector2 m_Target;
        /// <summary>
        /// -1 means no centred item yet, so the first Update that finds an active item reports it.
        /// </summary>
        private int m_CenterIndex = -1;

        void Awake()
        {
            m_ScrollRect = GetComponent<ScrollRect>();
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            // A new drag cancels any snap in progress so the Lerp does not fight the finger.
            m_Snapping = false;
            onScrollRectCenterDragBegin.Invoke(FindCenterIndex());
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            int index = FindCenterIndex();
            CenterOn(index);
            onScrollRectCenterDragEnd.Invoke(index);
        }

        // Glides the content so that the index-th item sits in the middle of the view.
        public void CenterOn(int index)
        {
            RectTransform content = m_ScrollRect != null ? m_ScrollRect.content : null;
            if (content == null || index < 0 || index >= content.childCount)
            {
                return;
            }
            // The offset moves the content so the item lands under the view centre. Example:
            // centre at x = 300 and item at x = 500 in content space give offset -200, so the
            // content shifts 200 left. Only axes the ScrollRect scrolls on are applied.
            Vector3 offset = ViewCenterInContent(content) - content.GetChild(index).localPosition;
            m_Target = content.anchoredPosition + new Vector2(m_ScrollRect.horizontal ? offset.x : 0f, m_ScrollRect.vertical ? offset.y : 0f);
            m_Snapping = true;
        }

        private Vector3 ViewCenterInContent(RectTransform content)
        {
            RectTransform view = m_ScrollRect.viewport != null ? m_ScrollRect.viewport : (RectTransform)transform;
            // The view centre is taken through world space into the content's local space, so it
            // is comparable with child localPosition. The viewport is used when set, otherwise
            // this object's RectTransform.
            return content.InverseTransformPoint(view.TransformPoint(view.rect.center));
        }

        private int FindCenterIndex()
        {
            RectTransform content = m_ScrollRect != null ? m_ScrollRect.content : null;
            if (content == null)
            {
                return -1;
            }
            Vector3 center = ViewCenterInContent(content);
            int best = -1;
            float bestDist = float.MaxValue;
            for (int i = 0; i < content.childCount; ++i)
            {
                Transform child = content.GetChild(i);
                // Inactive children are skipped. With none active the result is -1. On equal
                // distances the lower index wins, because the comparison is strict.
                if (!child.gameObject.activeSelf)
                {
                    continue;
                }
                float dist = (child.localPosition - center).sqrMagnitude;
                if (dist < bestDist)
                {
                    bestDist = dist;
                    best = i;
                }
            }
            return best;
        }

        void Update()
        {
            if (m_ScrollRect == null)
            {
                return;
            }
            if (m_Snapping)
            {
                RectTransform content = m_ScrollRect.content;
                // Velocity is zeroed every snapping frame so ScrollRect inertia cannot move the
                // content away from the target.
                m_ScrollRect.velocity = Vector2.zero;
                // Each frame covers a fixed share of the remaining distance. Example: snapSpeed 10
                // at 0.016 s per frame moves 16% of the gap. A long frame is clamped to reach the
                // target outright.
                content.anchoredPosition = Vector2.Lerp(content.anchoredPosition, m_Target, Mathf.Clamp01(snapSpeed * Time.deltaTime));
                // Within 0.1 units (squared 0.01) the content is set exactly on target and
                // snapping stops.
                if ((content.anchoredPosition - m_Target).sqrMagnitude < 0.01f)
                {
                    content.anchoredPosition = m_Target;
                    m_Snapping = false;
                }
            }
            // Checked every frame, during drags too, so onValueChanged fires as items pass the
            // centre, not only after snapping.
            int index = FindCenterIndex();
            if (index != m_CenterIndex)
            {
                m_CenterIndex = index;
                onValueChanged.Invoke(index);
            }
        }
    }
}
