/*
 * Greys out the text, outline and shadow colours under a disabled Button, then writes back the
 * colours they had once the button is interactable again. UpdateTextState is the entry point: it
 * walks the button's child Texts and Buttons and, going by the interactable flag, either captures
 * and greys each text through SetTextDisableState or restores it through RestoreTextDisableState.
 * Captured colours live in one static two-level dictionary keyed by widget id, then by GameObject.
 * CleanTextDisableState drops a widget's saved colours without restoring them.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
using System.Collections.Generic;
#region Color Relate
/// <summary>
/// One captured colour plus a flag telling whether the matching component was found; restore code
/// applies ColorValue only when Exist is true.
/// </summary>
public sealed class ColorItem
{
    private bool m_bExist;
    private Color m_Color;

    /// <summary>
    /// Starts absent with every channel at -1, so an unset item is told apart by Exist, not by its
    /// colour.
    /// </summary>
    public ColorItem()
    {
        m_bExist = false;
        m_Color = new Color(-1f, -1f, -1f);
    }

    public ColorItem(bool bExsit, Color color)
    {
        m_bExist = bExsit;
        m_Color = color;
    }

    public bool Exist
    {
        get
        {
            return m_bExist;
        }

        set
        {
            m_bExist = value;
        }
    }

    public Color ColorValue
    {
        get
        {
            return m_Color;
        }

        set
        {
            m_Color = value;
        }
    }

    /// <summary>
    /// Prints only the RGB channels and drops alpha; an absent item prints (null) whatever colour
    /// it holds.
    /// </summary>
    public override string ToString()
    {
        if (m_bExist)
        {
            return string.Format("({0},{1},{2})", m_Color.r, m_Color.g, m_Color.b);
        }

        return "(null)";
    }
}

/// <summary>
/// Holds the four colour slots captured from one GameObject; NewOutlineColor covers either an
/// OutlineOpt or a ThickOutlineOpt, whichever was found.
/// </summary>
public sealed class FontTextColorAttr
{
    private ColorItem m_TextColorItem;
    private ColorItem m_OutlineColorItem;
    private ColorItem m_ShadowColorItem;
    private ColorItem m_NewOutlineColor;

    /// <summary>
    /// All four slots start absent, so GenFontTextAttr only has to mark the ones it finds.
    /// </summary>
    public FontTextColorAttr()
    {
        m_TextColorItem = new ColorItem();
        m_OutlineColorItem = new ColorItem();
        m_ShadowColorItem = new ColorItem();
        m_NewOutlineColor = new ColorItem();
    }

    public FontTextColorAttr(ColorItem textColor, ColorItem outlineColor, ColorItem shadowColor, ColorItem newOutlineColor)
    {
        m_TextColorItem = textColor;
        m_OutlineColorItem = outlineColor;
        m_ShadowColorItem = shadowColor;
        m_NewOutlineColor = newOutlineColor;
    }

    public ColorItem TextColor
    {
        get
        {
            return m_TextColorItem;
        }

        set
        {
            m_TextColorItem = value;
        }
    }

    public ColorItem OutlineColor
    {
        get
        {
            return m_OutlineColorItem;
        }

        set
        {
            m_OutlineColorItem = value;
        }
    }

    public ColorItem ShadowColor
    {
        get
        {
            return m_ShadowColorItem;
        }

        set
        {
            m_ShadowColorItem = value;
        }
    }

    public ColorItem NewOutlineColor
    {
        get
        {
            return m_NewOutlineColor;
        }

        set
        {
            m_NewOutlineColor = value;
        }
    }

    public override string ToString()
    {
        return string.Format("TextColor: {0}, OutlineColor: {1}, ShadowColor: {2}, NewOutlineColor: {3}", m_TextColorItem.ToString(), m_OutlineColorItem.ToString(), m_ShadowColorItem.ToString(), m_NewOutlineColor.ToString());
    }
}

#endregion

/// <summary>
/// All state is static, so saved colours are shared by every caller and persist until restored or
/// cleaned.
/// </summary>
[ReflectionUse]
public sealed class FontDisableManager
{
    #region Gen or Set info for Font

    /// <summary>
    /// Disabled colours written by SetTextDisableStateImpl; the outline grey is 99/255, about
    /// 0.388, on each channel, and the three-argument Color constructor gives every constant full
    /// alpha.
    /// </summary>
    private readonly static Color FONT_DISABLE_COLOR = new Color(0.921f, 0.921f, 0.921f);
    private readonly static Color OUTLINE_DISABLE_COLOR = new Color(99f / 255f, 99f / 255f, 99f / 255f);
    private readonly static Color SHADOW_DISABLE_COLOR = new Color(0f, 0f, 0f);

    // 资源ID; 对象实例; 颜色属性
    private static Dictionary<int, Dictionary<GameObject, FontTextColorAttr>> m_FontOrgColorDic = new Dictionary<int, Dictionary<GameObject, FontTextColorAttr>>();

    /// <summary>
    /// 在go上面生成FontTextColorAttr
    /// </summary>
    /// <param name="go"></param>
    public static FontTextColorAttr GenFontTextAttr(GameObject go)
    {
        if (go != null)
        {
            FontTextColorAttr attr = new FontTextColorAttr();

            // Common Text Color
            Text textCompent = go.GetComponent<Text>();
            if (textCompent != null)
            {
                attr.TextColor.Exist = true;
                attr.TextColor.ColorValue = textCompent.color;
            }

            // Outline Color
            Outline outlineCompent = go.GetComponent<Outline>();
            if (outlineCompent != null)
            {
                attr.OutlineColor.Exist = true;
                attr.OutlineColor.ColorValue = outlineCompent.effectColor;
            }

            // Shadow Color
            Shadow[] shadowCompents = go.GetComponents<Shadow>();
            if (shadowCompents != null)
            {
                for(int i = 0, count = shadowCompents.Length; i < count; i++)
                {
                    var attri = shadowCompents[i];
                    // GetComponents<Shadow> also returns Outline components because Outline
                    // derives from Shadow, so they are skipped here and captured separately above.
                    if (attri is Outline)
                        continue;

                    attr.ShadowColor.Exist = true;
                    attr.ShadowColor.ColorValue = attri.effectColor;

                    // Only the first non-Outline Shadow is captured; with two shadows, the second
                    // one's colour is not saved.
                    break;
                }
            }

            // OutLineOpt
            OutlineOpt newOutlineCompent = go.GetComponent<OutlineOpt>();
            // An OutlineOpt takes precedence; a ThickOutlineOpt is read only when no OutlineOpt is
            // on the object, and both share the one NewOutlineColor slot.
            if (newOutlineCompent)
            {
                attr.NewOutlineColor.ColorValue = newOutlineCompent.effectColor;
                attr.NewOutlineColor.Exist = true;
            }
            else
            {
                ThickOutlineOpt newThickOutlineCompent = go.GetComponent<ThickOutlineOpt>();
                if (newThickOutlineCompent)
                {
                    attr.NewOutlineColor.ColorValue = newThickOutlineCompent.effectColor;
                    attr.NewOutlineColor.Exist = true;
                }
            }

            return attr;
        }

        // A null GameObject yields null, which makes SetTextDisableState skip both greying and
        // saving.
        return null;
    }

    /// <summary>
    /// 设置某文字对象为不可用状态
    /// </summary>
    /// <param name="go"></param>
    public static void SetTextDisableStateImpl(GameObject go)
    {
        if (go != null)
        {
            // Common Text Color
            Text textCompent = go.GetComponent<Text>();
            if (textCompent != null)
            {
                textCompent.color = FONT_DISABLE_COLOR;
            }

            // Outline Color
            Outline outlineCompent = go.GetComponent<Outline>();
            if (outlineCompent != null)
            {
                outlineCompent.effectColor = OUTLINE_DISABLE_COLOR;
            }

            // Shadow Color
            Shadow[] shadowCompents = go.GetComponents<Shadow>();
            if (shadowCompents != null)
            {
                for (int i = 0, count = shadowCompents.Length; i < count; i++)
                {
                    var attri = shadowCompents[i];
                    if (attri is Outline)
                        continue;

                    // Like capture, only the first non-Outline Shadow is set to the disabled
                    // colour.
                    attri.effectColor = SHADOW_DISABLE_COLOR;
                    break;
                }
            }
            // Only the outline that capture saved is greyed: the first OutlineOpt, otherwise the
            // first ThickOutlineOpt.
            OutlineOpt[] newOutlineCompents = go.GetComponents<OutlineOpt>();
            if (newOutlineCompents != null)
            {
                for (int i = 0, count = newOutlineCompents.Length; i < count; i++)
                {
                    var attri = newOutlineCompents[i];
                    attri.effectColor = OUTLINE_DISABLE_COLOR;
                    break;
                }
            }
            ThickOutlineOpt[] newThickOutlineCompents = go.GetComponents<ThickOutlineOpt>();
            if (newThickOutlineCompents != null && (newOutlineCompents == null || newOutlineCompents.Length == 0))
            {
                for (int i = 0, count = newThickOutlineCompents.Length; i < count; i++)
                {
                    var attri = newThickOutlineCompents[i];
                    attri.effectColor = OUTLINE_DISABLE_COLOR;
                    break;
                }
            }
        }
    }
    /// <summary>
    /// 恢复FontTextColorAttr给go
    /// </summary>
    /// <param name="go"></param>
    /// <param name="attr"></param>
    public static void RestoreFontTextStateByAttr(GameObject go, FontTextColorAttr attr)
    {
        if (go != null && attr != null)
        {
            // TextColor
            Text textCompent = go.GetComponent<Text>();
            bool textColorExist = attr.TextColor.Exist;
            // A colour is written back only when it was captured and the component is still
            // present; a component added after capture keeps its current colour.
            if (textCompent != null && textColorExist)
            {
                textCompent.color = attr.TextColor.ColorValue;
            }

            // Outline Color
            Outline outlineCompent = go.GetComponent<Outline>();
            bool outlineColorExist = attr.OutlineColor.Exist;
            if (outlineCompent != null && outlineColorExist)
            {
                outlineCompent.effectColor = attr.OutlineColor.ColorValue;
            }

            // Shadow Color
            Shadow[] shadowCompents = go.GetComponents<Shadow>();
            if (shadowCompents != null)
            {
                for (int i = 0, count = shadowCompents.Length; i < count; i++)
                {
                    var attri = shadowCompents[i];
                    if (attri is Outline)
                        continue;

                    if (attr.ShadowColor.Exist)
                    {
                        attri.effectColor = attr.ShadowColor.ColorValue;
                    }

                    // Mirrors capture: only the first non-Outline Shadow receives the saved
                    // colour, and the loop stops there.
                    break;
                }
            }

            // NewOutline Color
            if (attr.NewOutlineColor.Exist)
            {
                OutlineOpt newOutlineCompent = go.GetComponent<OutlineOpt>();
                if (newOutlineCompent)
                {
                    newOutlineCompent.effectColor = attr.NewOutlineColor.ColorValue;
                }
                else
                {
                    // Same precedence as capture: the saved colour goes to an OutlineOpt if one is
                    // present, otherwise to a ThickOutlineOpt.
                    ThickOutlineOpt newThickOutlineCompent = go.GetComponent<ThickOutlineOpt>();
                    if (newThickOutlineCompent)
                    {
                        newThickOutlineCompent.effectColor = attr.NewOutlineColor.ColorValue;
                    }
                }
            }
        }
    }

    #endregion

    #region For Control API

    /// <summary>
    /// 设置某按钮对象不可用状态
    /// </summary>
    /// <param name="go"></param>
    public static void SetButtonDisableState(GameObject go)
    {
        if (go != null)
        {
            var btnComp = go.GetComponent<Button>();
            if (btnComp != null)
            {
                btnComp.interactable = false;
            }
        }
    }

    /// <summary>
    /// 设置文字对象不可用状态
    /// </summary>
    /// <param name="go"></param>
    public static void SetTextDisableState(int widgetId, GameObject go)
    {
        if (go != null)
        {
            // 1. 获取原来颜色属性
            FontTextColorAttr attr = GenFontTextAttr(go);
            // Colours are captured before greying; reversing the order would save the grey colours
            // as the originals.
            if (attr != null)
            {
                // 2. 设置为不可用颜色
                SetTextDisableStateImpl(go);

                // 3. 保存到颜色队列
                if (!m_FontOrgColorDic.ContainsKey(widgetId))
                {
                    // widgetId groups objects so that CleanTextDisableState can drop one widget's
                    // saved colours together.
                    var color_dic = new Dictionary<GameObject, FontTextColorAttr>();
                    color_dic.Add(go, attr);
                    m_FontOrgColorDic.Add(widgetId, color_dic);
                }
                else
                {
                    var color_dic = m_FontOrgColorDic[widgetId];
                    // An object already saved under this widget keeps its first capture, so
                    // disabling it twice does not overwrite the real colours with the grey ones
                    // read on the second call. Example: white text disabled twice keeps white as
                    // the saved colour, and restore brings back white.
                    if (!color_dic.ContainsKey(go))
                    {
                        color_dic.Add(go, attr);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 恢复按钮对象为可用状态
    /// </summary>
    /// <param name="go"></param>
    public static void RestoreButtonDisableState(GameObject go)
    {
        if (go != null)
        {
            var btnComp = go.GetComponent<Button>();
            if (btnComp != null)
            {
                btnComp.interactable = true;
            }
        }
    }

    /// <summary>
    /// 恢复文字对象为可用状态
    /// </summary>
    /// <param name="go"></param>
    public static void RestoreTextDisableState(int widgetId, GameObject go)
    {
        if (go != null)
        {
            // 1. 获取原来的颜色属性数据
            if (m_FontOrgColorDic.ContainsKey(widgetId))
            {
                // Objects with no saved colours under this widget are left untouched, so restoring
                // text that was never disabled changes nothing.
                if (m_FontOrgColorDic[widgetId].ContainsKey(go))
                {
                    FontTextColorAttr attr = m_FontOrgColorDic[widgetId][go];
                    if (attr != null)
                    {
                        // 2. 恢复状态
                        RestoreFontTextStateByAttr(go, attr);

                        // 3. 从颜色队列中删除
                        m_FontOrgColorDic[widgetId].Remove(go);

                        // Removing the entry after restore makes a second restore call find
                        // nothing and do nothing; once the last object of a widget is restored,
                        // the widget's inner dictionary is dropped too.
                        if (m_FontOrgColorDic[widgetId].Count == 0)
                        {
                            m_FontOrgColorDic.Remove(widgetId);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 追溯下层GameObject，刷新Text状态
    /// </summary>
    public static void UpdateTextState(int widgetId, Button button)
    {
        if (button == null)
        {
            return;
        }

        // 获取下层所有的文本
        Text[] texts = button.GetComponentsInChildren<Text>();

        // 获取下层所有的Button
        Button[] buttons = button.GetComponentsInChildren<Button>();

        // GetComponentsInChildren includes the button's own GameObject and, by default, only
        // active children, so inactive texts are neither greyed nor restored on this call.
        // Example: a disabled button with two active Text children stores two entries under
        // widgetId; once it is interactable both are restored and removed, and the widgetId entry
        // disappears.
        if (!button.interactable)
        {
            foreach (var text in texts)
            {
                SetTextDisableState(widgetId, text.gameObject);
            }

            // Nested buttons, the root included, are made non-interactable too.
            foreach (var btn in buttons)
            {
                SetButtonDisableState(btn.gameObject);
            }
        }
        else
        {
            foreach (var text in texts)
            {
                RestoreTextDisableState(widgetId, text.gameObject);
            }

            // Every nested button is made interactable again, whether or not this method disabled
            // it.
            foreach (var btn in buttons)
            {
                RestoreButtonDisableState(btn.gameObject);
            }
        }
    }

    /// <summary>
    /// 清除已缓存的界面颜色
    /// </summary>
    /// <param name="widgetId"></param>
    public static void CleanTextDisableState(int widgetId)
    {
        // Discards saved colours without writing them back, so texts still grey at this point stay
        // grey; removing an unknown id does nothing.
        m_FontOrgColorDic.Remove(widgetId);
    }

    /// <summary>
    /// 转储文字不可用列表信息
    /// </summary>
    public static void DumpFontTextDisableDicInfo()
    {
        // Logs each widget id followed by every saved object's name and its captured colours,
        // through Debugger.LogFormat.
        foreach (var outer in m_FontOrgColorDic)
        {
            var widgetId = outer.Key;
            var outerDicObj = outer.Value;

            Debugger.LogFormat("WidgetId is ======: {0}", widgetId);
            if (outerDicObj != null)
            {
                foreach (var inner in outerDicObj)
                {
                    var goObj = inner.Key.name;
                    var attrObj = inner.Value.ToString();
                    Debugger.LogFormat("GameObjectInfo is: {0}, {1}", goObj, attrObj);
                }
            }
            Debugger.LogFormat("==============\n");
        }
    }
    #endregion
}
