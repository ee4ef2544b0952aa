/*
 * An on/off switch: each click flips it, swaps its background between the "on" and "off" sprites
 * and reports the new state.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BRASABEX.UI
{
    /// <summary>
    /// A Button whose click also flips isOn. The flip goes through the property, so the sprite and
    /// onValueChanged follow every change.
    /// </summary>
    public class SwitchButton : Button
    {
        public class SwitchEvent : UnityEvent<bool> { }

        public Sprite m_OnBgSprite;
        public Sprite m_OffBgSprite;
        public Image m_BgImage;
        /// <summary>
        /// m_IsOn is serialized so its starting state can be set in the inspector. Start shows the
        /// matching sprite without firing onValueChanged.
        /// </summary>
        [SerializeField]
        private bool m_IsOn;
        public SwitchEvent onValueChanged = new SwitchEvent();

        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                // Setting the current value again neither refreshes the sprite nor fires the
                // event.
                if (m_IsOn != value)
                {
                    m_IsOn = value;
                    Refresh();
                    onValueChanged.Invoke(value);
                }
            }
        }

        protected override void Start()
        {
            base.Start();
            Refresh();
        }

        public override void OnPointerClick(PointerEventData eventData)
        {
            base.OnPointerClick(eventData);
            if (IsActive() && IsInteractable() && eventData.button == PointerEventData.InputButton.Left)
            {
                // Runs after base onClick, and only for a left click on an active, interactable
                // switch.
                isOn = !m_IsOn;
            }
        }

        private void Refresh()
        {
            // Falls back to the Button's own image when no background is set. A missing sprite
            // leaves the current one unchanged.
            Image bg = m_BgImage != null ? m_BgImage : image;
            Sprite sp = m_IsOn ? m_OnBgSprite : m_OffBgSprite;
            if (bg != null && sp != null)
            {
                bg.sprite = sp;
            }
        }
    }
}
