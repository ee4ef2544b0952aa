/*
 * Keeps a static, capped list of voice-chat entries built from Lua tables and shows it in a
 * looping scroll view. UpdateChatInfoList replaces the list and AddChatInfoList appends to it.
 * Both end in DoRefresh, which trims the oldest entries and refills the view from its end.
 * OnEnable runs the same refresh, so the view is rebuilt from the list whenever the window is
 * shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using XLua;
using BRASABEX.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.Timeline;

[ReflectionUse]
public class ChatWndMain : MonoBehaviour
{
    public static ChatWndMain Inst { get; private set; }
    public static List<ChatWndMain_ChatInfoData> chatInfoDataList = new List<ChatWndMain_ChatInfoData>();

    public LoopScrollRect ChatListScrollRect;
    /// <summary>
    /// Maximum number of entries kept; older ones are dropped from the front of the list.
    /// </summary>
    public int HistoryCount = 10;

    void Awake()
    {
        Utilities.CheckMultipleInst(Inst);
        Inst = this;
    }

    public void ClearAllMsg()
    {
        chatInfoDataList.Clear();
        ChatListScrollRect.ClearCells();
    }

    void OnEnable()
    {
        DoRefresh(false);
    }

    void DoRefresh(bool bNeedRefill)
    {
        // With 13 entries and HistoryCount 10, this removes indices 0..2 and keeps the last 10.
        if (chatInfoDataList.Count > HistoryCount)
        {
            chatInfoDataList.RemoveRange(0, chatInfoDataList.Count - HistoryCount);
        }
        if (chatInfoDataList.Count >= 0)
        {
            ChatListScrollRect.totalCount = chatInfoDataList.Count;
            ChatListScrollRect.RefillCellsFromEnd();
            if (bNeedRefill)
            {
                ChatListScrollRect.RefillCells(ChatListScrollRect.totalCount);
            }
        }
    }

    public void AddChatInfoList(LuaTable info, bool bNeedRefill = true)
    {
        // Lua arrays are 1-based, hence 1..Length.
        for (int i = 1; i <= info.Length; i++)
        {
            LuaTable chatInfo;
            info.Get(i, out chatInfo);

            string voiceID;
            chatInfo.Get("VoiceID", out voiceID);
            string headImage;
            chatInfo.Get("HeadImage", out headImage);
            string headImageUrl;
            chatInfo.Get("HeadImageUrl", out headImageUrl);
            bool isMe;
            chatInfo.Get("IsMe", out isMe);
            string playerName;
            chatInfo.Get("PlayerName", out playerName);
            

            chatInfoDataList.Add(new ChatWndMain_ChatInfoData(voiceID, headImage, headImageUrl, isMe, playerName));
            

        }

        DoRefresh(bNeedRefill);
    }

    public void UpdateChatInfoList(LuaTable info, bool bNeedRefill = true)
    {
        chatInfoDataList.Clear();
        AddChatInfoList(info, bNeedRefill);
    }
}
