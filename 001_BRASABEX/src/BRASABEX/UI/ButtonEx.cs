/*
 * A button that also reports press, release and pointer leaving, besides a click event of its own,
 * so Lua can react to holding the button down.
 */
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BRASABEX.UI
{
    /// <summary>
    /// The base handler runs first in every override, so Button's own transitions and onClick still
    /// happen before the extra events fire.
    /// </summary>
    public class ButtonEx : Button
    {
        public UnityEvent onClickDown = new UnityEvent();
        public UnityEvent onClickNew = new UnityEvent();
        public UnityEvent onClickUp = new UnityEvent();
        public UnityEvent onPointExit = new UnityEvent();

        /// <summary>
        /// onClickDown fires only while the button is active and interactable, so a disabled button
        /// reports no press.
        /// </summary>
        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);
            if (IsActive() && IsInteractable())
            {
                onClickDown.Invoke();
            }
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);
            if (IsActive() && IsInteractable())
            {
                onClickUp.Invoke();
            }
        }

        /// <summary>
        /// onClickNew follows base onClick and, unlike it, is limited to the left mouse button as
        /// well as an active, interactable button.
        /// </summary>
        public override void OnPointerClick(PointerEventData eventData)
        {
            base.OnPointerClick(eventData);
            if (IsActive() && IsInteractable() && eventData.button == PointerEventData.InputButton.Left)
            {
                onClickNew.Invoke();
            }
        }

        /// <summary>
        /// onPointExit has no active or interactable check, so listeners also hear the pointer
        /// leave a button that was disabled after being pressed.
        /// </summary>
        public override void OnPointerExit(PointerEventData eventData)
        {
            base.OnPointerExit(eventData);
            onPointExit.Invoke();
        }
    }
}
