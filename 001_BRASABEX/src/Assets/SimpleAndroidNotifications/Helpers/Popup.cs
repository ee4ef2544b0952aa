/*
 * Shows a text message on a canvas group and hides it again; the most recently awakened popup is
 * reachable through the static field.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.SimpleAndroidNotifications.Helpers
{
    public class Popup : MonoBehaviour
    {
        public CanvasGroup CanvasGroup;
        public Text Message;
        public static Popup Instance;

        public void Awake()
        {
            Instance = this;
        }

        public void ShowMessage(string pattern, params object[] args)
        {
            // Formatting runs only when arguments are given, so a bare message containing braces
            // is shown as written.
            if (args.Length > 0)
                pattern = string.Format(pattern, args);

            Message.text = pattern;
            // Blocking raycasts while visible stops clicks reaching elements underneath; Hide
            // clears both settings.
            CanvasGroup.blocksRaycasts = true;
            CanvasGroup.alpha = 1f;
        }
        
        public void Hide()
        {
            CanvasGroup.blocksRaycasts = false;
            CanvasGroup.alpha = 0f;
        }
    }
}
