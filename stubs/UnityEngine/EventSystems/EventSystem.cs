// Stand-in for the Unity engine: EventSystem (current, selection, RaycastAll over the active raycasters).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> s_Systems = new List<EventSystem>();
        GameObject m_Selected;
        bool m_Selecting;

        public static EventSystem current
        {
            get
            {
                s_Systems.RemoveAll(s => s == null);
                return s_Systems.Count > 0 ? s_Systems[0] : null;
            }
            set
            {
                s_Systems.Remove(value);
                s_Systems.Insert(0, value);
            }
        }

        public GameObject currentSelectedGameObject { get { return m_Selected; } }
        public bool alreadySelecting { get { return m_Selecting; } }
        /// <summary>
        /// The first BaseInputModule found on this object is taken as current, while Unity reports
        /// the module it last activated.
        /// </summary>
        public BaseInputModule currentInputModule { get { return GetComponent<BaseInputModule>(); } }

        protected override void OnEnable()
        {
            base.OnEnable();
            s_Systems.Add(this);
        }

        protected override void OnDisable()
        {
            s_Systems.Remove(this);
            base.OnDisable();
        }

        protected virtual void Update()
        {
            BaseInputModule module = currentInputModule;
            // The module is processed directly, with none of Unity's UpdateModule,
            // ShouldActivateModule or module-switching steps.
            if (current == this && module != null && module.IsActive())
            {
                module.Process();
            }
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            SetSelectedGameObject(selected, new BaseEventData(this));
        }

        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            // A nested call while selecting simply returns here; Unity logs an error before
            // returning.
            if (m_Selecting || selected == m_Selected)
            {
                return;
            }
            m_Selecting = true;
            ExecuteEvents.Execute(m_Selected, pointer, ExecuteEvents.deselectHandler);
            m_Selected = selected;
            ExecuteEvents.Execute(m_Selected, pointer, ExecuteEvents.selectHandler);
            m_Selecting = false;
        }

        public bool IsPointerOverGameObject()
        {
            return IsPointerOverGameObject(-1);
        }

        public bool IsPointerOverGameObject(int pointerId)
        {
            BaseInputModule module = currentInputModule;
            return module != null && module.IsPointerOverGameObject(pointerId);
        }

        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            BaseRaycaster.s_Raycasters.RemoveAll(r => r == null);
            foreach (BaseRaycaster raycaster in BaseRaycaster.s_Raycasters.ToArray())
            {
                if (raycaster.IsActive())
                {
                    raycaster.Raycast(eventData, raycastResults);
                }
            }
            // Unity first orders hits from different raycasters by camera depth and sort
            // priorities, and maps sorting layers to their layer values; here only the result
            // fields are compared.
            raycastResults.Sort((a, b) =>
            {
                if (a.sortingLayer != b.sortingLayer)
                {
                    return b.sortingLayer.CompareTo(a.sortingLayer);
                }
                if (a.sortingOrder != b.sortingOrder)
                {
                    return b.sortingOrder.CompareTo(a.sortingOrder);
                }
                if (a.depth != b.depth)
                {
                    return b.depth.CompareTo(a.depth);
                }
                if (a.distance != b.distance)
                {
                    return a.distance.CompareTo(b.distance);
                }
                return a.index.CompareTo(b.index);
            });
        }
    }

    public class BaseEventData
    {
        readonly EventSystem m_EventSystem;

        public BaseEventData(EventSystem eventSystem)
        {
            m_EventSystem = eventSystem;
        }

        public bool used { get; private set; }
        public BaseInputModule currentInputModule { get { return m_EventSystem != null ? m_EventSystem.currentInputModule : null; } }

        public GameObject selectedObject
        {
            get { return m_EventSystem != null ? m_EventSystem.currentSelectedGameObject : null; }
            set { m_EventSystem.SetSelectedGameObject(value, this); }
        }

        public void Use()
        {
            used = true;
        }

        public void Reset()
        {
            used = false;
        }
    }

    public enum MoveDirection
    {
        Left,
        Up,
        Right,
        Down,
        None
    }

    public class AxisEventData : BaseEventData
    {
        public AxisEventData(EventSystem eventSystem) : base(eventSystem) { }

        public Vector2 moveVector { get; set; }
        public MoveDirection moveDir { get; set; }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton
        {
            Left,
            Right,
            Middle
        }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public List<GameObject> hovered = new List<GameObject>();
        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public Vector2 scrollDelta { get; set; }
        public InputButton button { get; set; }
        public GameObject pointerEnter { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public bool eligibleForClick { get; set; }
        public bool useDragThreshold { get; set; }
        public bool dragging { get; set; }
        public int clickCount { get; set; }
        public float clickTime { get; set; }

        public Camera enterEventCamera
        {
            get { return pointerCurrentRaycast.module != null ? pointerCurrentRaycast.module.eventCamera : null; }
        }

        public Camera pressEventCamera
        {
            get { return pointerPressRaycast.module != null ? pointerPressRaycast.module.eventCamera : null; }
        }
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
        public BaseRaycaster module;
        public float distance;
        public float index;
        public int depth;
        public int sortingLayer;
        public int sortingOrder;
        public Vector3 worldPosition;
        public Vector3 worldNormal;
        public Vector2 screenPosition;

        public bool isValid
        {
            get { return module != null && gameObject != null; }
        }

        public void Clear()
        {
            this = default(RaycastResult);
        }
    }

    public abstract class BaseRaycaster : UIBehaviour
    {
        internal static readonly List<BaseRaycaster> s_Raycasters = new List<BaseRaycaster>();

        public abstract Camera eventCamera { get; }

        public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);

        protected override void OnEnable()
        {
            base.OnEnable();
            s_Raycasters.Add(this);
        }

        protected override void OnDisable()
        {
            s_Raycasters.Remove(this);
            base.OnDisable();
        }
    }

    public abstract class BaseInputModule : UIBehaviour
    {
        readonly Dictionary<int, PointerEventData> m_Pointers = new Dictionary<int, PointerEventData>();

        public EventSystem eventSystem { get { return GetComponent<EventSystem>(); } }

        /// <summary>
        /// Process does nothing by default here, whereas Unity declares it abstract.
        /// </summary>
        public virtual void Process() { }

        protected PointerEventData GetPointerData(int id, out bool created)
        {
            PointerEventData data;
            created = !m_Pointers.TryGetValue(id, out data);
            if (created)
            {
                data = new PointerEventData(eventSystem) { pointerId = id };
                m_Pointers[id] = data;
            }
            return data;
        }

        protected void RemovePointerData(PointerEventData data)
        {
            m_Pointers.Remove(data.pointerId);
        }

        /// <summary>
        /// In Unity the base module returns false, and PointerInputModule, which keeps the pointer
        /// data, makes this pointerEnter check.
        /// </summary>
        public virtual bool IsPointerOverGameObject(int pointerId)
        {
            PointerEventData data;
            return m_Pointers.TryGetValue(pointerId, out data) && data.pointerEnter != null;
        }
    }

}
