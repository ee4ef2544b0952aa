/*
 * Shows the current language's picture on the Image on its object: spritePath holds "{0}" where the
 * language code goes. Applied when it starts and whenever the language changes.
 */
using BRASABEX.Engine;
using UnityEngine;
using UnityEngine.UI;

namespace BRASABEX.UI
{
    public class LocalizeImage : MonoBehaviour
    {
        public string spritePath;

        void Start()
        {
            ApplayLanguageSetting();
        }

        public void ApplayLanguageSetting()
        {
            Image image = GetComponent<Image>();
            if (image == null || string.IsNullOrEmpty(spritePath) || UIManager.instance == null || CAppClient.Inst == null)
            {
                return;
            }
            UIManager.instance.LoadSprite(string.Format(spritePath, CAppClient.Inst.GetLocalData().Language), image);
        }
    }
}
