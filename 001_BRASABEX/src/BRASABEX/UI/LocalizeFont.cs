/*
 * Swaps the font of the UI Text on the same object to the one set for the current language. A
 * static table, built from design data read through two Lua functions, maps keys of the form
 * "language;reference font name" to font paths. Awake builds the table and finds the Text, and
 * Start calls ApplyFontSetting. That method looks up the key and starts a coroutine that takes the
 * font from the font cache, or loads it first, and assigns it. The reference name is the one
 * OnValidate saved in the editor, so lookups stay stable after the font has been swapped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

using BRASABEX.Engine;
using BRASABEX.Engine.Common;

namespace BRASABEX.UI
{
    /// <summary>
    /// 挂载在Text组件上, 根据变化为相应多语言字形.
    /// </summary>
    [XLua.ReflectionUse]
    public class LocalizeFont : MonoBehaviour
    {
        /// <summary>
        /// Becomes true only once both Lua delegates have been fetched; until then every call to
        /// GetLuaFunctions tries again.
        /// </summary>
        private static bool initialized = false;

        /// <summary>
        /// Captures the file name without its extension: "UIDynamicFont/KBLOW_API.TTF" gives
        /// "KBLOW_API".
        /// </summary>
        public static readonly Regex pathToNameReg = new Regex(@"([^\/]+)(?=\.\w+$)", RegexOptions.Singleline);
        /// <summary>
        /// Language rows are probed from id 1 up to 99.
        /// </summary>
        private const int MAX_LANGUAGE_ID = 100;
        /// <summary>
        /// The i-th font of this language names the key for the i-th font of every other language.
        /// </summary>
        private const string REF_LANGUAGE = "EN";

        /// <summary>
        /// 对应文件名;(原始)字形名: 原字体对应多语言字形名
        /// </summary>
        private static Dictionary<string, string> fontConvertTable;
        /// <summary>
        /// 绑定的文本对象.
        /// </summary>
        private Text bindedText;

        /// <summary>
        /// Text的默认的Font属性, 当前语言下.
        /// </summary>
        [SerializeField]
        public string originalFontName;

        /// <summary>
        /// Runs only in the editor while not playing, so the saved name is the design-time font and
        /// runtime swaps never overwrite it.
        /// </summary>
        protected void OnValidate()
        {
            if (Application.isPlaying)
            {
                return;
            }
            Text txt = gameObject.GetComponent<Text>();
            if (txt != null && txt.font != null)
            {
                originalFontName = txt.font.name;
            }
        }

        /// <summary>
        /// 获取对应的Lua函数. 放在Awake时可能会出现函数没有获取到情况.
        /// </summary>
        private static void GetLuaFunctions()
        {
            if (!initialized)
            {
                try
                {
                    XLua.LuaEnv env = XLuaManager.GetLuaEnv();
                    if (env != null)
                    {
                        XLuaManager.notifyCallback.LocalizeFont_GetLocalizeDesignData = env.Global.Get<Func<string /* tableName */, string /* fieldName */, int /* primaryKey */, string>>("g_GetLocalizeDesignData");
                        XLuaManager.notifyCallback.LocalizeFont_LocalizeKeyIsAvailable = env.Global.Get<Func<string /* tableName */, int /* primaryKey */, bool>>("g_LocalizeKeyIsAvailable");
                        // If either global is missing, initialized stays false and the next call
                        // retries.
                        initialized = XLuaManager.notifyCallback.LocalizeFont_GetLocalizeDesignData != null &&
                            XLuaManager.notifyCallback.LocalizeFont_LocalizeKeyIsAvailable != null;
                    }
                }
                catch (NullReferenceException /* ignored */)
                {
                    // The exception is logged and swallowed, and initialized stays false.
                    Debug.LogError("LuaFunction g_GetLocalizeDesignData or g_LocalizeKeyIsAvailable not found!");
                }
            }
        }

        public static void ForceUpdateFontConvertTable()
        {
            // Clearing the table forces the next build to read the Lua data again.
            fontConvertTable = null;
            UpdateFontConvertTable();
        }

        private static string FontPathToName(string path)
        {
            // Only the first match is used. With no match, a warning is logged and an empty string
            // is returned.
            foreach (Match mat in pathToNameReg.Matches(path))
            {
                return mat.Value;
            }

            Debug.LogWarning("Path " + path + " not match the reg expression.");
            return string.Empty;
        }

        private static void UpdateFontConvertTable()
        {
            // An empty table counts as unbuilt, so a build that returned early is retried on the
            // next call.
            if (fontConvertTable == null || fontConvertTable.Count == 0)
            {
                fontConvertTable = new Dictionary<string, string>();
                Dictionary<string, string[]> languageFontListTable = new Dictionary<string, string[]>();

                GetLuaFunctions();
                if (XLuaManager.notifyCallback == null ||
                    XLuaManager.notifyCallback.LocalizeFont_GetLocalizeDesignData == null ||
                    XLuaManager.notifyCallback.LocalizeFont_LocalizeKeyIsAvailable == null)
                {
                    // The table stays empty here, so ApplyFontSetting will warn that its key is
                    // missing.
                    return;
                }
                
                for (int i = 1; i < MAX_LANGUAGE_ID; i++ /* ppt has reserved 100 ids for Language Id. */)
                {
                    if (!XLuaManager.notifyCallback.LocalizeFont_LocalizeKeyIsAvailable("LanguageList", i))
                    {
                        // Rows must be consecutive from id 1, because the first unavailable id
                        // ends the scan.
                        break;
                    }
                    string langId = XLuaManager.notifyCallback.LocalizeFont_GetLocalizeDesignData("LanguageList", "LanguageType", i);

                    if (languageFontListTable.ContainsKey(langId))
                    {
                        Debug.LogWarning("Duplicate key in LanguageList table! Please check the LanguageList table.");
                        // For a repeated language type, the first row wins.
                        continue;
                    }

                    string fontListStr = XLuaManager.notifyCallback.LocalizeFont_GetLocalizeDesignData("LanguageList", "FontConvert", i);
                    string[] fontList = null;
                    if (!string.IsNullOrEmpty(fontListStr))
                    {
                        // Empty entries are kept, so a trailing ';' adds an empty path at the end
                        // of the list.
                        fontList = fontListStr.Split(';');
                    }
                    else
                    {
                        fontList = new string[0];
                    }
                    // transform path to dictionary key.
                    for (int k = 0; k < fontList.Length; k++)
                    {
                        // Backslashes become '/', because the regex splits names on '/' only.
                        fontList[k] = fontList[k].Replace('\\', '/');
                    }
                    languageFontListTable.Add(langId, fontList);
                }

                string[] refLanguageFontList = null;
                if (!languageFontListTable.ContainsKey(REF_LANGUAGE))
                {
                    Debug.LogWarning("Reference language EN not found! Please check the LanguageList table or the code.");
                    // Without EN no key can be named, so the table stays empty and is rebuilt on
                    // later calls.
                    return;
                }
                else
                {
                    refLanguageFontList = languageFontListTable[REF_LANGUAGE];
                }

                foreach (string langId in languageFontListTable.Keys)
                {
                    string[] fontList = languageFontListTable[langId];
                    if (fontList.Length == 0)
                    {
                        // fill with default language.
                        fontList = languageFontListTable[REF_LANGUAGE];
                    }

                    // map index to font. ref language font is the first value.
                    // exam: AF;KBLOW_API; -> KBLOW_API.
                    // so, in %Font-Resources.lua%, [3] -> { {AF, "UIDynamicFont/KBLOW_API.TTF"} }
                    // (fb.Arial.TTF) -> (KBLOW_API.TTF).
                    for (int i = 0; i < fontList.Length && i < refLanguageFontList.Length; i++)
                    {
                        // With EN fonts ["A/Arial.TTF", "A/Bold.TTF"] and FR fonts ["B/X.TTF",
                        // "B/Y.TTF"], this adds "FR;Arial" -> "B/X.TTF" and "FR;Bold" ->
                        // "B/Y.TTF". Entries past the shorter list are dropped. File names in the
                        // EN list must differ, or Add throws on the repeated key.
                        fontConvertTable.Add(langId + ';' + FontPathToName(refLanguageFontList[i]), fontList[i]);
                    }
                }
            }
        }

        protected virtual void Awake()
        {
            // Building the table here means most lookups in Start find it ready.
            UpdateFontConvertTable();

            if (bindedText == null)
            {
                bindedText = gameObject.GetComponent<Text>();
                if (bindedText == null)
                {
                    // The hierarchy path shows which object lacks a Text; later calls do nothing
                    // while bindedText is null.
                    Debug.LogWarning("Text component not found! " + GetGameObjectPath(transform));
                }
            }
        }

        IEnumerator<IWaitable> ChangeFontCoroutine(string fontPath)
        {
            // A font is set only on a Text that already has a font.
            if (!string.IsNullOrEmpty(fontPath) && bindedText != null && bindedText.font != null)
            {
                if (FontCacheManager.Instance.IsFontExist(fontPath))
                {
                    bindedText.font = FontCacheManager.Instance.GetFont(fontPath);
                }
                else
                {
                    WaitForResourceLoad loader = CResourceMgr.Inst.Load<Font>(fontPath, false, false);
                    // The wait can outlast the object, so the Text is checked again after loading.
                    yield return loader;

                    Font loadedFont = loader.Resource as Font;
                    if (loadedFont == null)
                    {
                        Debug.LogWarning("Load font " + fontPath + " failed.");
                        yield break;
                    }

                    if (bindedText == null || bindedText.font == null)
                    {
                        yield break;
                    }

                    // Another coroutine may have cached this path while this one waited. The
                    // cached instance is used, so every Text shares one font object.
                    if (!FontCacheManager.Instance.IsFontExist(fontPath))
                    {
                        FontCacheManager.Instance.AddFont(fontPath, loadedFont);
                    }
                    bindedText.font = FontCacheManager.Instance.GetFont(fontPath);
                }
            }
        }

        protected virtual void OnDestroy()
        {
            // A coroutine still loading sees this null and stops without touching the font.
            bindedText = null;
        }

        protected virtual void Start()
        {
            ApplyFontSetting();
        }

        private static string GetGameObjectPath(Transform transform)
        {
            // Builds "Root/Child/Leaf" by prepending each parent's name.
            string path = transform.name;
            while (transform.parent != null)
            {
                transform = transform.parent;
                path = transform.name + "/" + path;
            }
            return path;
        }

        public void ApplyFontSetting()
        {
            if (bindedText == null || bindedText.font == null || CAppClient.Inst == null)
            {
                return;
            }

            string language = CAppClient.Inst.GetLocalData().Language;
            // This local holds the font shown now. The field of the same name holds the saved
            // reference name that keys the table.
            string originalFontName = this.bindedText.font.name;
            string defaultFontPath = FontCacheManager.Instance.GetFontPath(this.originalFontName);

            // if the font is in the ref language, we should not convert font it for efficiency.
            if (language == REF_LANGUAGE)
            {
                // For EN, nothing is done if the reference font is already shown. Otherwise the
                // reference font is restored from its cached path.
                if (originalFontName == this.originalFontName)
                {
                    return;
                }

                // If the cache knows no path for the reference font, the code falls through to the
                // table, where "EN;name" maps to EN's own path.
                if (!string.IsNullOrEmpty(defaultFontPath))
                {
                    CCoroutineMgr.Inst.StartCoroutine(ChangeFontCoroutine(defaultFontPath));
                    return;
                }
            }

            UpdateFontConvertTable();
            string convertedFontPath = null;
            // The key joins the language and the reference name, for example "FR;Arial".
            if (!fontConvertTable.TryGetValue(string.Format("{0};{1}", language, this.originalFontName), out convertedFontPath))
            {
                Debug.LogWarning("Value " + language + " && " + this.originalFontName +
                " not found in FontConvert! Component path: " + GetGameObjectPath(this.gameObject.transform));
                return;
            }

            string convertedFontName = FontPathToName(convertedFontPath);
            // Skips reloading when the converted font is already shown.
            if (convertedFontName == originalFontName)
            {
                return;
            }

            CCoroutineMgr.Inst.StartCoroutine(ChangeFontCoroutine(convertedFontPath));
        }
    }
}
