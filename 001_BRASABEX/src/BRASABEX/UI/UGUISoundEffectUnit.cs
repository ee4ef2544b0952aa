/*
 * Forwards interface events to one sound callback held on XLuaManager.notifyCallback, passing the
 * source control and the SoundType string. Awake subscribes to whichever of the four target
 * controls are assigned. Only when none is assigned does it fall back to a Button on the same
 * GameObject, or failing that a TabButton. The callback slot is filled through
 * RegistSoundEffectTriggerHandle, and every handler checks that both the slot and its holder are
 * non-null, so events raised before registration make no call.
 */
using UnityEngine.UI;
using BRASABEX.Engine.Common;

namespace BRASABEX.UI
{
    [UnityEngine.AddComponentMenu("UI/Effects/Sound Effect")]
    [XLua.ReflectionUse]
    public class UGUISoundEffectUnit : UnityEngine.MonoBehaviour
    {
          public TabButton DestTabButton;
        public Toggle DestToggle;
        public Button DestButton;
        public Dropdown DestDropDown;

        /// <summary>
        /// Passed unchanged to the callback with every event; this component never reads it itself.
        /// </summary>
        public string SoundType;
        
        private Button _selfButton;
        private TabButton _selfTabButton;
        
        /// <summary>
        /// Stores the handler in a single shared slot, so each call replaces the previous handler
        /// for every instance of this component.
        /// </summary>
        public static void RegistSoundEffectTriggerHandle(System.Action<UnityEngine.Component, string> handle)
        {
            XLuaManager.notifyCallback.UGUISoundEffectUnit_OnSoundEffectTriggerHandle = handle;
        }

        public void Awake()
        {
            if (DestButton != null)
            {
                DestButton.onClick.AddListener(OnDescButtonClick);
            }
            if (DestToggle != null)
            {
                DestToggle.onValueChanged.AddListener(OnDestToggleValueChange);
            }
            if (null != DestTabButton)
            {
                DestTabButton.onValueChanged.AddListener(OnDestTabButtonValueChange);
            }
            if (null != DestDropDown)
            {
                DestDropDown.onValueChanged.AddListener(OnDropDownValueChange);
            }

            // The fallback runs only when all four targets are null; a Button on this object wins
            // over a TabButton, which is looked up only if no Button is found.
            if (DestButton == null && DestToggle == null && DestTabButton == null && DestDropDown == null)
            {
                _selfButton = GetComponent<Button>();
                if (_selfButton != null)
                {
                    _selfButton.onClick.AddListener(OnSelfButtonClick);
                }
                else
                {
                    _selfTabButton = GetComponent<TabButton>();
                    if (_selfTabButton != null)
                    {
                        _selfTabButton.onValueChanged.AddListener(OnDestTabButtonValueChange);
                    }
                }
            }
        }

        void OnDescButtonClick()
        {
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UGUISoundEffectUnit_OnSoundEffectTriggerHandle != null)
            {
                XLuaManager.notifyCallback.UGUISoundEffectUnit_OnSoundEffectTriggerHandle(DestButton, SoundType);
            }
        }

        /// <summary>
        /// Fires only when the toggle turns on, so switching it off plays nothing.
        /// </summary>
        void OnDestToggleValueChange(bool value)
        {
            if(value && XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UGUISoundEffectUnit_OnSoundEffectTriggerHandle != null)
            {
                XLuaManager.notifyCallback.UGUISoundEffectUnit_OnSoundEffectTriggerHandle(DestToggle, SoundType);
            }
        }

        void OnDestTabButtonValueChange(bool value)
        {
            if (value && XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UGUISoundEffectUnit_OnSoundEffectTriggerHandle != null)
            {
                XLuaManager.notifyCallback.UGUISoundEffectUnit_OnSoundEffectTriggerHandle(DestTabButton != null ? DestTabButton : _selfTabButton, SoundType);
            }
        }

        /// <summary>
        /// Unlike the toggle handlers, this fires on every selection change whatever the new index,
        /// passing the Dropdown.
        /// </summary>
        void OnDropDownValueChange(int value)
        {
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UGUISoundEffectUnit_OnSoundEffectTriggerHandle != null)
            {
                XLuaManager.notifyCallback.UGUISoundEffectUnit_OnSoundEffectTriggerHandle(DestDropDown, SoundType);
            }
        }

        void OnSelfButtonClick()
        {
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.UGUISoundEffectUnit_OnSoundEffectTriggerHandle != null)
            {
                XLuaManager.notifyCallback.UGUISoundEffectUnit_OnSoundEffectTriggerHandle(_selfButton, SoundType);
            }
        }
    }
}
