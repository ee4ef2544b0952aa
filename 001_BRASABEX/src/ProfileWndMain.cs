/*
 * Builds the mail list for the profile window. UpdateMailInfoList turns a Lua array of mail tables
 * into the static mailInfoDataList, then sets the scroll list's count and refreshes its cells.
 * Each row template then reads its own entry from that shared list by index. Inst points to the
 * most recently awoken window.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 个人面板Wnd窗口
/// </summary>
public class ProfileWndMain_MailInfoData
{
    public string m_MailId;
    public string m_MailTitle;
    public string m_ReceiveTime;
    public bool m_IsRead;
    public bool m_HasItem;

    public ProfileWndMain_MailInfoData(string mailId,  string mailTitle, string receiveTime, bool isRead, bool hasItem)
    {
        m_MailId = mailId;
        m_MailTitle = mailTitle;
        m_ReceiveTime = receiveTime;
        m_IsRead = isRead;
        m_HasItem = hasItem;
    }
}

[ReflectionUse]
public class ProfileWndMain : MonoBehaviour
{
    public static ProfileWndMain Inst { get; private set; }

    public LoopScrollRect MailListScrollRect;   //邮件列表滑动组件

    //邮件内容数据列表
    public static List<ProfileWndMain_MailInfoData> mailInfoDataList = new List<ProfileWndMain_MailInfoData>();

    private void Awake()
    {
        Utilities.CheckMultipleInst(Inst);
        Inst = this;
    }

    /// <summary>
    /// The list is rebuilt from scratch on each call. Lua arrays are 1-based, so Lua entry i is
    /// stored at C# index i - 1, and each entry contributes its MailId, MsgTitle, ReceiveTime,
    /// IsRead and HasItem fields.
    /// </summary>
    public void UpdateMailInfoList(LuaTable info, bool bNeedRefill = true, bool animate = true)
    {
        mailInfoDataList.Clear();
        for (int i = 1; i <= info.Length; i ++ )
        {
            LuaTable luatbl;
            info.Get<int, LuaTable>(i, out luatbl);
            string mailId;
            luatbl.Get<string, string>("MailId", out mailId);
            string title;
            luatbl.Get<string, string>("MsgTitle", out title);
            string rt;
            luatbl.Get<string, string>("ReceiveTime", out rt);
            bool isRead;
            luatbl.Get<string, bool>("IsRead", out isRead);
            bool hasItem;
            luatbl.Get<string, bool>("HasItem", out hasItem);
            mailInfoDataList.Add(new ProfileWndMain_MailInfoData(mailId, title, rt, isRead, hasItem));
        }

        if (mailInfoDataList.Count >= 0)
        {
            // The row count is set from the new list before the cells refresh. When bNeedRefill is
            // true, the list is also refilled starting from the first mail, with animate passed
            // through.
            MailListScrollRect.totalCount = mailInfoDataList.Count;
            MailListScrollRect.RefreshCells();
            if (bNeedRefill)
                MailListScrollRect.RefillCells(0, animate);
        }      
    }


}
