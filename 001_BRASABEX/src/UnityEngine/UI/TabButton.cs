/*
 * A Selectable with a two-state on/off value. The value is shown by activating OnGo and OnGo2 and
 * deactivating OffGo. A left click or submit flips the state when the button is active and
 * interactable. Set updates m_IsOn, lets a TabButtonGroup turn the other members off through
 * NotifyToggleOn, refreshes the objects, and invokes onValueChanged unless SetWithOutCallback is
 * used. Group membership follows OnEnable and OnDisable.
 */
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.Serialization;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/TabButton", 31)]
    [RequireComponent(typeof(RectTransform))]
    public class TabButton : Selectable, IPointerClickHandler, ISubmitHandler, ICanvasElement
    {
        public enum TabButtonTransition
        {
            None,
            Fade
        }

        [System.Serializable]
        public class TabButtonEvent : UnityEvent<bool>
        {
        }

        [SerializeField]
        private TabButtonGroup m_Group;
        public TabButtonGroup group
        {
            get { return m_Group; }
            set
            {
                // Unregisters from the old group, stores and registers with the new one, then
                // refreshes the on/off objects.
                SetTabButtonGroup(value, true);
                PlayEffect(true);
            }
        }

        public GameObject OnGo;
        public GameObject OnGo2;
        public GameObject OffGo;

        [FormerlySerializedAs("m_IsActive")]
        [Tooltip("Is the toggle currently on or off?")]
        [SerializeField]
        private bool m_IsOn;

        public TabButtonTransition tabButtonTransition = TabButtonTransition.Fade;
        public TabButtonEvent onValueChanged = new TabButtonEvent();

        protected TabButton()
        { }

        public virtual void Rebuild(CanvasUpdate executing)
        {
        }

        public virtual void LayoutComplete()
        { }

        public virtual void GraphicUpdateComplete()
        { }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Re-registers with the stored group. Because the group is unchanged, NotifyToggleOn
            // is not sent here.
            SetTabButtonGroup(m_Group, false);
            PlayEffect(true);
        }

        protected override void OnDisable()
        {
            // Passing null with setMemberValue false only unregisters and keeps m_Group, so the
            // next OnEnable joins the same group again.
            SetTabButtonGroup(null, false);
            base.OnDisable();
        }

        protected override void OnDidApplyAnimationProperties()
        {
            if (OnGo != null)
            {
                bool oldValue = OnGo.activeSelf;
                if (m_IsOn != oldValue)
                {
                    m_IsOn = oldValue;
                    Set(!oldValue);
                }
            }
            base.OnDidApplyAnimationProperties();
        }

        private void SetTabButtonGroup(TabButtonGroup newGroup, bool setMemberValue)
        {
            TabButtonGroup oldGroup = m_Group;

            if (m_Group != null)
            {
                m_Group.UnregisterToggle(this);
            }
                

            if (setMemberValue)
            {
                m_Group = newGroup;
            }
                

            if (newGroup != null && IsActive())
            {
                newGroup.RegisterToggle(this);
            }          

            // Other members are switched off only when an already-on button moves into a different
            // group while active.
            if (newGroup != null && newGroup != oldGroup && isOn && IsActive())
            {
                newGroup.NotifyToggleOn(this);
            }
        }

        public bool isOn
        {
            get { return m_IsOn; }
            set { Set(value); }
        }

        public void SetWithOutCallback(bool value)
        {
            Set(value, false);
        }

        void Set(bool value)
        {
            Set(value, true);
        }

        void Set(bool value, bool sendCallback)
        {
            // An unchanged value is a no-op: no group logic, no object refresh and no callback.
            if (m_IsOn == value)
            {
                return;
            }
                

            // if we are in a group and set to true, do group logic
            m_IsOn = value;
            if (m_Group != null && IsActive())
            {
                // Turning off is overridden when it would leave the group empty and allowSwitchOff
                // is false. Example: clicking the only on tab in such a group finds AnyTogglesOn
                // false, forces it back on, and the callback receives true.
                if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this);
                }
            }

            // PlayEffect only toggles GameObjects, so the change shows at once for either
            // transition.
            PlayEffect(tabButtonTransition == TabButtonTransition.None);
            if (sendCallback)
            {
                UISystemProfilerApi.AddMarker("TabButton.value", this);
                onValueChanged.Invoke(m_IsOn);
            }
        }

        void PlayEffect(bool instant)
        {
            if (OffGo != null)
                OffGo.SetActive(!m_IsOn);
            if (OnGo != null)
                OnGo.SetActive(m_IsOn);
            if (OnGo2 != null)
                OnGo2.SetActive(m_IsOn);
        }

        /// <summary>
        /// Cross-fades the alpha of every Graphic found on targetGO and its children.
        /// </summary>
        void FadeGo(GameObject targetGO,float alpha, float duration, bool ignoreTimeScale)
        {
            var components = targetGO.GetComponentsInChildren<Component>();
            for (int i = 0; i < components.Length; i++)
            {
                if (components[i] is Graphic)
                {
                    (components[i] as Graphic).CrossFadeAlpha(alpha, duration, ignoreTimeScale);
                }
            }
        }

        protected override void Start()
        {
            // Refreshes the on/off objects once more after initialization.
            PlayEffect(true);
        }

        private void InternalToggle()
        {
            if (!IsActive() || !IsInteractable())
                return;

            // Goes through the isOn setter, so group logic and onValueChanged both run.
            isOn = !isOn;
        }

        /// <summary>
        /// Handling for when the toggle is 'clicked'.
        /// </summary>

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            // Only the left button toggles; other buttons are ignored.
            if (eventData.button != PointerEventData.InputButton.Left)
                return;

            InternalToggle();
        }

        /// <summary>
        /// React to the event sent by Submit when this object is selected.
        /// </summary>
        /// <param name="eventData">Event currently being processed.</param>
        public virtual void OnSubmit(BaseEventData eventData)
        {
            InternalToggle();
        }

        Transform ICanvasElement.transform
        {
            get { return transform; }
        }

        bool ICanvasElement.IsDestroyed()
        {
            return IsDestroyed();
        }
    }
}
