/*
 * Fills the Text on its object from a Lua localisation table (table, current language, key) when it
 * starts and whenever the language changes.
 */
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using UnityEngine;
using UnityEngine.UI;

namespace BRASABEX.UI
{
    public class LocalizeText : MonoBehaviour
    {
        public string tableName;
        public string key;

        void Start()
        {
            ApplayLanguageSetting();
        }

        public void ApplayLanguageSetting()
        {
            Text text = GetComponent<Text>();
            if (text == null || string.IsNullOrEmpty(key) || XLuaManager.notifyCallback == null ||
                XLuaManager.notifyCallback.LocalizeText_GetLocalizeDesignData == null || CAppClient.Inst == null)
            {
                return;
            }
            string language = CAppClient.Inst.GetLocalData().Language;
            string value = XLuaManager.notifyCallback.LocalizeText_GetLocalizeDesignData(tableName, language, key);
            if (value != null)
            {
                text.text = value;
            }
        }
    }
}
