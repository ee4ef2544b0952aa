/*
 * Reports drags on a UI element to Lua: the start of a drag, then the pointer's screen position
 * while dragging and where it was let go.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace BRASABEX.UI
{
    public delegate void onBeginDrag();
    public delegate void onDrag(float x, float y);
    public delegate void onEndDrag(float x, float y);

    public class UGUIDragableControl : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public onBeginDrag m_onBeginDrag;
        public onDrag m_onDrag;
        public onEndDrag m_onEndDrag;

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (m_onBeginDrag != null)
            {
                m_onBeginDrag();
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (m_onDrag != null)
            {
                m_onDrag(eventData.position.x, eventData.position.y);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (m_onEndDrag != null)
            {
                m_onEndDrag(eventData.position.x, eventData.position.y);
            }
        }

        void OnDestroy()
        {
            m_onBeginDrag = null;
            m_onDrag = null;
            m_onEndDrag = null;
        }
    }
}
