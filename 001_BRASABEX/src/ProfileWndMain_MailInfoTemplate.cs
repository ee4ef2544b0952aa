/*
 * Fills one mail row. UpdateData reads entry idx of ProfileWndMain.mailInfoDataList, writes the
 * title and receive time into child texts, and shows one icon chosen by the read and attachment
 * flags. It also stores the index that OnItemClick hands to the Lua click callback.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using BRASABEX.Engine.Common;

/// <summary>
/// 个人面板Wnd窗口
/// </summary>
public class ProfileWndMain_MailInfoTemplate : MonoBehaviour
{
    int m_Index = 0;

    public void UpdateData(int idx)
    {
        List<ProfileWndMain_MailInfoData> mailInfoDataList = ProfileWndMain.mailInfoDataList;
        // For an empty list, an index past the end or a null entry, the row and its stored index
        // are left unchanged.
        if (mailInfoDataList == null || mailInfoDataList.Count <= 0 || idx >= mailInfoDataList.Count || mailInfoDataList[idx] == null)
        {
            return;
        }

        Text   textTitle           = transform.Find("TextTitle").gameObject.GetComponent<Text>();
        Text   textReceiveTime     = transform.Find("TextReceiveTime").gameObject.GetComponent<Text>();
        GameObject iconUnRead           = transform.Find("IconUnread").gameObject;
        GameObject iconHasRead          = transform.Find("IconHasRead").gameObject;
        GameObject iconUnReadWithItem   = transform.Find("IconUnreadWithItem").gameObject;
        GameObject iconHasReadWithItem  = transform.Find("IconHasReadWithItem").gameObject;

        textTitle.text = mailInfoDataList[idx].m_MailTitle;
        textReceiveTime.text = mailInfoDataList[idx].m_ReceiveTime;
        // The four conditions cover every combination of read and has-item, so exactly one icon is
        // active; for example, a read mail with an attachment shows only IconHasReadWithItem.
        iconHasRead.SetActive(mailInfoDataList[idx].m_IsRead && !mailInfoDataList[idx].m_HasItem);
        iconUnRead.SetActive(!mailInfoDataList[idx].m_IsRead && !mailInfoDataList[idx].m_HasItem);
        iconUnReadWithItem.SetActive(!mailInfoDataList[idx].m_IsRead && mailInfoDataList[idx].m_HasItem);
        iconHasReadWithItem.SetActive(mailInfoDataList[idx].m_IsRead && mailInfoDataList[idx].m_HasItem);

        // This is stored 1-based so that it equals the mail's position in the Lua table given to
        // UpdateMailInfoList; for example, row 0 reports 1.
        m_Index = idx + 1;
    }

    //邮件点击响应
    public void OnItemClick()
    {
        // The click is forwarded only when both the callback holder and its mail handler are set;
        // otherwise it is ignored.
        if(XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.ProfileWnd_OnMailItemClick != null)
        {
            XLuaManager.notifyCallback.ProfileWnd_OnMailItemClick(m_Index);
        }
    }
}
