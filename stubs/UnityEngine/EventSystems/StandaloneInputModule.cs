// Stand-in for the Unity engine: StandaloneInputModule, turning the Input stand-in's touches and mouse into pointer events.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class StandaloneInputModule : BaseInputModule
    {
        /// <summary>
        /// The threshold is fixed at 10 pixels in this stub. Unity reads it from the EventSystem's
        /// pixelDragThreshold setting instead.
        /// </summary>
        const float DragThreshold = 10f;
        readonly List<RaycastResult> m_Results = new List<RaycastResult>();

        /// <summary>
        /// This stub handles only touches and the left mouse button. Unity's module also handles
        /// the right and middle buttons, sends update-selected events to the current selection, and
        /// turns axis and button input into move, submit and cancel events.
        /// </summary>
        public override void Process()
        {
            EventSystem es = eventSystem;
            if (es == null)
            {
                return;
            }
            if (Input.touchCount > 0)
            {
                foreach (Touch touch in Input.touches)
                {
                    bool created;
                    PointerEventData data = GetPointerData(touch.fingerId, out created);
                    bool pressed = touch.phase == TouchPhase.Began;
                    bool released = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
                    Step(es, data, touch.position, created ? Vector2.zero : touch.position - data.position, pressed, released);
                    if (released)
                    {
                        SetEnter(data, null);
                        RemovePointerData(data);
                    }
                }
                return;
            }
            bool made;
            PointerEventData mouse = GetPointerData(-1, out made);
            Vector2 pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            Step(es, mouse, pos, made ? Vector2.zero : pos - mouse.position, Input.GetMouseButtonDown(0), Input.GetMouseButtonUp(0));
        }

        void Step(EventSystem es, PointerEventData data, Vector2 position, Vector2 delta, bool pressed, bool released)
        {
            data.Reset();
            data.position = position;
            data.delta = delta;
            data.button = PointerEventData.InputButton.Left;
            es.RaycastAll(data, m_Results);
            data.pointerCurrentRaycast = m_Results.Count > 0 ? m_Results[0] : new RaycastResult();
            GameObject over = data.pointerCurrentRaycast.gameObject;
            m_Results.Clear();
            SetEnter(data, over);
            if (pressed)
            {
                Press(es, data, over);
            }
            // This stub never copies the mouse scroll delta from Input into data, unlike Unity,
            // which does so each frame. Scroll events therefore fire only if something else has
            // set scrollDelta.
            if (data.scrollDelta.sqrMagnitude > 0f)
            {
                ExecuteEvents.ExecuteHierarchy(over, data, ExecuteEvents.scrollHandler);
            }
            // A potential drag whose useDragThreshold was cleared in OnInitializePotentialDrag
            // never begins here. Unity starts such a drag on the first movement, with no threshold
            // check.
            if (data.pointerDrag != null && !data.dragging && data.useDragThreshold
                && (data.position - data.pressPosition).sqrMagnitude >= DragThreshold * DragThreshold)
            {
                ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.beginDragHandler);
                data.dragging = true;
            }
            if (data.dragging && delta.sqrMagnitude > 0f)
            {
                if (data.pointerPress != data.pointerDrag)
                {
                    ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
                    data.eligibleForClick = false;
                    data.pointerPress = null;
                    data.rawPointerPress = null;
                }
                ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.dragHandler);
            }
            if (released)
            {
                Release(data, over);
            }
        }

        void Press(EventSystem es, PointerEventData data, GameObject over)
        {
            data.eligibleForClick = true;
            data.delta = Vector2.zero;
            data.dragging = false;
            data.useDragThreshold = true;
            data.pressPosition = data.position;
            data.pointerPressRaycast = data.pointerCurrentRaycast;
            if (ExecuteEvents.GetEventHandler<ISelectHandler>(over) != es.currentSelectedGameObject)
            {
                es.SetSelectedGameObject(null, data);
            }
            GameObject press = ExecuteEvents.ExecuteHierarchy(over, data, ExecuteEvents.pointerDownHandler);
            if (press == null)
            {
                press = ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
            }
            data.clickCount = press == data.pointerPress ? data.clickCount + 1 : 1;
            data.clickTime = Time.unscaledTime;
            data.pointerPress = press;
            data.rawPointerPress = over;
            data.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(over);
            if (data.pointerDrag != null)
            {
                ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.initializePotentialDrag);
            }
        }

        void Release(PointerEventData data, GameObject over)
        {
            ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
            GameObject click = ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
            if (data.pointerPress != null && data.pointerPress == click && data.eligibleForClick)
            {
                ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerClickHandler);
            }
            else if (data.pointerDrag != null && data.dragging)
            {
                ExecuteEvents.ExecuteHierarchy(over, data, ExecuteEvents.dropHandler);
            }
            if (data.pointerDrag != null && data.dragging)
            {
                ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.endDragHandler);
            }
            data.eligibleForClick = false;
            data.pointerPress = null;
            data.rawPointerPress = null;
            data.dragging = false;
            data.pointerDrag = null;
        }

        // Sends exit to the objects the pointer left and enter to those it reached, parents included.
        void SetEnter(PointerEventData data, GameObject over)
        {
            if (data.pointerEnter == over)
            {
                return;
            }
            List<GameObject> now = new List<GameObject>();
            for (Transform t = over != null ? over.transform : null; t != null; t = t.parent)
            {
                now.Add(t.gameObject);
            }
            foreach (GameObject go in data.hovered.ToArray())
            {
                if (!now.Contains(go))
                {
                    ExecuteEvents.Execute(go, data, ExecuteEvents.pointerExitHandler);
                    data.hovered.Remove(go);
                }
            }
            data.pointerEnter = over;
            foreach (GameObject go in now)
            {
                if (!data.hovered.Contains(go))
                {
                    ExecuteEvents.Execute(go, data, ExecuteEvents.pointerEnterHandler);
                    data.hovered.Add(go);
                }
            }
        }
    }
}
