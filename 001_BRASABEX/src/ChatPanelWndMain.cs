/*
 * Holds the chat panel's scroll list and the Lua callbacks that its row templates call on clicks
 * and drags. Awake binds each callback from the global g_ClientChatMgr table unless one was
 * already assigned in the inspector. UpdateDetailData sets ChatCount before resizing the list, and
 * ChatPanelWndMain_Template reads ChatCount to decide whether a row index is valid.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using BRASABEX.UI;
using XLua;

[ReflectionUse]
public class ChatPanelWndMain : MonoBehaviour
{
    public static ChatPanelWndMain Inst { get; private set; }

    /// <summary>
    /// Number of chat rows last passed to UpdateDetailData. A negative value makes rows treat the
    /// list as empty.
    /// </summary>
    public int ChatCount { get; private set; }

    // 【参数2】头像点击回调，调用方法OnHeadClick:Call(client, index)
    public LuaFunction OnHeadClick;
    // 【参数3】系统消息点击回调，调用方法OnSysItemClick:Call(client, index, btnObj)
    public LuaFunction OnSysItemClick;
    // 【参数4】操作结尾回调，调用方法OnChatListDrag:Call(client..) 
    public LuaFunction OnChatListDrag;
    public LuaTable clientChatMgr;
    // 聊天记录列表
    public LoopScrollRect rankScrollRect;

    void Awake()
    {
        Utilities.CheckMultipleInst(Inst);
        Inst = this;
        if (OnHeadClick == null)
        {
            OnHeadClick = LuaEnv.Instance.Global.GetInPath<LuaFunction>("g_ClientChatMgr.OnHeadClick");
        }
        if (OnSysItemClick == null)
        {
            OnSysItemClick = LuaEnv.Instance.Global.GetInPath<LuaFunction>("g_ClientChatMgr.OnSysItemClick");
        }
        if (OnChatListDrag == null)
        {
            OnChatListDrag = LuaEnv.Instance.Global.GetInPath<LuaFunction>("g_ClientChatMgr.OnChatListDrag");
        }
        if (clientChatMgr == null) clientChatMgr = LuaEnv.Instance.Global.Get<LuaTable>("g_ClientChatMgr");

    }

    void OnDestroy()
    {
        if(OnHeadClick != null)
        {
            OnHeadClick.Dispose();
            OnHeadClick = null;
        }
        if (OnChatListDrag != null)
        {
            OnChatListDrag.Dispose();
            OnChatListDrag = null;
        }
        if (clientChatMgr != null)
        {
            clientChatMgr.Dispose();
            clientChatMgr = null;
        }
        if (OnSysItemClick != null)
        {
            OnSysItemClick.Dispose();
            OnSysItemClick = null;
        }
    }

    /// <summary>
    /// Only reacts while the user drags. The flag sent to Lua is true when the list is at its top
    /// (normalized position 1 or more) and false anywhere else.
    /// </summary>
    public void OnScrollBarValueChanged()
    {
        if (rankScrollRect.isDragging)
        {
            if (rankScrollRect.verticalNormalizedPosition >= 1)
            {
                Inst.OnChatListDrag.Call(Inst.clientChatMgr, true);
            }
            else
            {
                Inst.OnChatListDrag.Call(Inst.clientChatMgr, false);
            }
        }
    }

    /// <summary>
    /// A negative count is stored but leaves the scroll view unchanged. Otherwise the list is
    /// resized and, by default, refilled starting from its last row.
    /// </summary>
    public void UpdateDetailData(int chatCount, bool bNeedRefill = true, bool animate = false)
    {
        ChatCount = chatCount;
        if (chatCount >= 0)
        {
            rankScrollRect.totalCount = chatCount;
            rankScrollRect.RefreshCells();
            if (bNeedRefill)
            {
                rankScrollRect.RefillCellsFromEnd();
            }
        }
    }
}
