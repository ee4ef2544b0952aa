/*
 * A button with a cool-down: after a click it stays disabled and shows its "off" sprite for
 * m_CDTime seconds, then returns to normal with its "on" sprite.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BRASABEX.UI
{
    /// <summary>
    /// A click moves the button to CD, which disables it and shows the off sprite. Update counts
    /// m_CDTime down and returns it to NOLLL with the on sprite.
    /// </summary>
    public class UGUIButtonWithCD : Button
    {
        public enum ButtonWithCDColorState
        {
            /// <summary>
            /// NOLLL is the normal, clickable state; CD is cooling down.
            /// </summary>
            NOLLL,
            CD,
        }

        public Sprite m_OnSprite;
        public Sprite m_OffSprite;
        public float m_CDTime = 1f;

        private float m_CDLeft;

        public ButtonWithCDColorState State { get; private set; }

        public void SetState(ButtonWithCDColorState state)
        {
            State = state;
            // Entering CD restarts the countdown from m_CDTime. Entering NOLLL zeroes it and makes
            // the button interactable again.
            m_CDLeft = state == ButtonWithCDColorState.CD ? m_CDTime : 0f;
            interactable = state == ButtonWithCDColorState.NOLLL;
            if (image != null)
            {
                Sprite sp = state == ButtonWithCDColorState.NOLLL ? m_OnSprite : m_OffSprite;
                if (sp != null)
                {
                    image.sprite = sp;
                }
            }
        }

        public override void OnPointerClick(PointerEventData eventData)
        {
            // Clicks during CD are ignored before base handling, so onClick fires only for
            // accepted clicks, each of which starts the cool-down.
            if (State != ButtonWithCDColorState.NOLLL || !IsActive() || !IsInteractable())
            {
                return;
            }
            base.OnPointerClick(eventData);
            SetState(ButtonWithCDColorState.CD);
        }

        void Update()
        {
            if (State == ButtonWithCDColorState.CD)
            {
                // Counts with Time.deltaTime, which is scaled by Time.timeScale. Example: m_CDTime
                // 1 at 60 fps ends after about 60 frames, and the countdown halts while timeScale
                // is 0.
                m_CDLeft -= Time.deltaTime;
                if (m_CDLeft <= 0f)
                {
                    SetState(ButtonWithCDColorState.NOLLL);
                }
            }
        }
    }
}
