/*
 * One recycled row of the chat panel list whose content is drawn by a Lua hook rather than in C#.
 * UpdateData asks XLuaManager.notifyCallback to fill the row. The head and system-item buttons
 * forward the row's index to the Lua callbacks held by ChatPanelWndMain.Inst.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using BRASABEX.Engine.Common;
using XLua;

public class ChatPanelWndMain_Template : MonoBehaviour
{
    private int m_Index = 0;
    private ScrollID m_ID;

    public int GetIndex()
    {
        return m_Index;
    }

    void Awake()
    {
        m_ID = GetComponent<ScrollID>();
        Button btnHead = transform.Find("OtherChat/Head/Img_Head").gameObject.GetComponent<Button>();
        btnHead.onClick.AddListener(OnBtnHeadClick);
        Button btnItem = transform.Find("SystemChat/ItemTemplate").gameObject.GetComponent<Button>();
        btnItem.onClick.AddListener(OnBtnItemClick);
    }

    void OnBtnItemClick()
    {
        ChatPanelWndMain.Inst.OnSysItemClick.Call(ChatPanelWndMain.Inst.clientChatMgr, m_Index, transform.Find("SystemChat/ItemTemplate").gameObject);
    }

    void OnBtnHeadClick()
    {
        ChatPanelWndMain.Inst.OnHeadClick.Call(ChatPanelWndMain.Inst.clientChatMgr, m_Index);
    }

    public void UpdateData(int idx)
    {
        if (ChatPanelWndMain.Inst.ChatCount > 0 && idx < (ChatPanelWndMain.Inst.ChatCount))
        {
            bool bHandled = false;
            if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.ChatPanelWndMain_OnUpdateItem != null)
            {
                bHandled = XLuaManager.notifyCallback.ChatPanelWndMain_OnUpdateItem(idx, this);
            }

            if (bHandled)
            {
                // The ScrollID only follows the index when Lua reports it drew the row. m_Index is
                // updated either way, so clicks pass the zero-based row index.
                m_ID.id = idx;
            }

            m_Index = idx;
        }
    }
}
