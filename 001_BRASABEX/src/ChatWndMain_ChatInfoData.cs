/*
 * Plain data record for one voice-chat entry, copied field by field from a Lua table by
 * ChatWndMain and read by each row template.
 */
using UnityEngine;

public class ChatWndMain_ChatInfoData
{
    public string m_VoiceID;
    public string m_HeadImage;
    public string m_HeadImageUrl;
    public string m_PlayerName;
    public bool m_IsMe;

    public ChatWndMain_ChatInfoData(string voiceID, string headImage, string headImageUrl, bool isMe, string playerName)
    {
        m_VoiceID = voiceID;
        m_HeadImage = headImage;
        m_HeadImageUrl = headImageUrl;
        m_IsMe = isMe;
        m_PlayerName = playerName;       
    }
}
