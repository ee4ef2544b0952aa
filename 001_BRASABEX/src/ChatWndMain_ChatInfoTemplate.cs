/*
 * Draws one voice-message row of the chat history and animates it while its recording plays.
 * UpdateData reads the shared ChatWndMain.chatInfoDataList, places the row on the right for the
 * local player and on the left for others, and loads the head image. While enabled, the row
 * listens to voice playback and recording events and runs its sprite animation only while its own
 * voice id plays. Clicking the row plays the recording and logs an analytics event through
 * PlayFab.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using XLua;
using BRASABEX.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.Timeline;
using UnityEngine.UI;

public class ChatWndMain_ChatInfoTemplate : MonoBehaviour
{
    /// <summary>
    /// X positions for the head and the voice item, set in the inspector. The Left pair is used for
    /// other players and the Right pair for the local player.
    /// </summary>
    public float m_HeadPosX_Left;
    public float m_VoiceItemPosX_Left;

    public float m_HeadPosX_Right;
    public float m_VoiceItemPosX_Right;
    public Image m_UIHeadImage;
    [SerializeField]
    private UGUISpriteAnimation spriteAni;
    /// <summary>
    /// One-based, because UpdateData stores idx + 1.
    /// </summary>
    private int m_Index = 0;
    /// <summary>
    /// Id of the recording shown in this row. It stays empty until UpdateData runs, and while empty
    /// OnVoicePlay ignores events.
    /// </summary>
    private string m_VoiceId = string.Empty;

    void Start()
    {

    }

    /// <summary>
    /// Listeners are added here and removed in OnDisable, so a row only reacts to events while it
    /// is active.
    /// </summary>
    private void OnEnable()
    {
        EventManager.AddListener<string>(EnumEventType.OnVoicePlayStart, OnVoicePlay);
        EventManager.AddListener<string>(EnumEventType.OnVoicePlayFinish, OnVocieStop);
        EventManager.AddListener(EnumEventType.OnVoiceRecordStart, OnVocieRecordStart);
    }

    private void OnDisable()
    {
        EventManager.RemoveListener<string>(EnumEventType.OnVoicePlayStart, OnVoicePlay);
        EventManager.RemoveListener<string>(EnumEventType.OnVoicePlayFinish, OnVocieStop);
        EventManager.RemoveListener(EnumEventType.OnVoiceRecordStart, OnVocieRecordStart);
        // Also stops the animation, so a row that is enabled again starts with its animation
        // stopped.
        spriteAni.enabled = false;
        spriteAni.Pause(true);
    }

    void OnPlayButtonClick()
    {
        UIManager.PlayVoice(m_VoiceId);

        // Logs the play under a fixed event name, with the voice id as its only property.
        PlayFabManager.Inst.RequestWriteClientPlayerEventForCSharp("client_app_ChatHistory_Play_Recording", new Dictionary<string, object>() {
                        {"voiceid", m_VoiceId}
                });
    }

    void OnVoicePlay(string voiceId)
    {
        // A matching id restarts the animation from its first frame. Every other row with a voice
        // id stops, so only one row animates at a time.
        if (!string.IsNullOrEmpty(m_VoiceId))
        {
            if (m_VoiceId.Equals(voiceId))
            {
                spriteAni.enabled = true;
                spriteAni.Rewind();
            }
            else
            {
                spriteAni.enabled = false;
                spriteAni.Pause(true);
            }
        }
    }

    void OnVocieStop(string voiceId)
    {
        if (m_VoiceId.Equals(voiceId))
        {
            spriteAni.enabled = false;
            spriteAni.Pause(true);
        }
    }

    void OnVocieRecordStart()
    {
        // Starting a recording stops every row's animation, whatever its voice id.
        spriteAni.enabled = false;
        spriteAni.Pause(true);
    }

    public void UpdateData(int idx)
    {
        List<ChatWndMain_ChatInfoData> info = ChatWndMain.chatInfoDataList;
        if (info != null && info.Count > 0 && idx < (info.Count) && info[idx] != null)
        {
            Transform transIconImg = transform.Find("ImgIcon");
            Transform transVoiceItem = transform.Find("VoiceItem");
            Transform transNameText = transform.Find("Name");

            transNameText.GetComponent<Text>().text = info[idx].m_PlayerName;
            // The voice item keeps 0 degrees of Y rotation on the right and turns 180 around Y on
            // the left, mirroring the bubble.
            if (info[idx].m_IsMe)
            {
                Vector3 pos = transIconImg.gameObject.GetComponent<RectTransform>().anchoredPosition3D;
                pos.x = m_HeadPosX_Right;
                transIconImg.gameObject.GetComponent<RectTransform>().anchoredPosition3D = pos;

                pos = transVoiceItem.gameObject.GetComponent<RectTransform>().anchoredPosition3D;
                pos.x = m_VoiceItemPosX_Right;
                transVoiceItem.gameObject.GetComponent<RectTransform>().anchoredPosition3D = pos;
                transVoiceItem.gameObject.GetComponent<RectTransform>().SetLocalRotationY(0f);

                pos = transNameText.gameObject.GetComponent<RectTransform>().anchoredPosition3D;
                // Uses the absolute value so a recycled row lands on the correct side whatever
                // side it was on before: x -40 becomes 40 here and stays -40 in the left branch.
                pos.x = Mathf.Abs(pos.x);
                transNameText.gameObject.GetComponent<RectTransform>().anchoredPosition3D = pos;
                transNameText.GetComponent<Text>().alignment = TextAnchor.MiddleRight;
            }
            else
            {
                Vector3 pos = transIconImg.gameObject.GetComponent<RectTransform>().anchoredPosition3D;
                pos.x = m_HeadPosX_Left;
                transIconImg.gameObject.GetComponent<RectTransform>().anchoredPosition3D = pos;

                pos = transVoiceItem.gameObject.GetComponent<RectTransform>().anchoredPosition3D;
                pos.x = m_VoiceItemPosX_Left;
                transVoiceItem.gameObject.GetComponent<RectTransform>().anchoredPosition3D = pos;
                transVoiceItem.gameObject.GetComponent<RectTransform>().SetLocalRotationY(180f);

                pos = transNameText.gameObject.GetComponent<RectTransform>().anchoredPosition3D;
                pos.x = -Mathf.Abs(pos.x);
                transNameText.gameObject.GetComponent<RectTransform>().anchoredPosition3D = pos;
                transNameText.GetComponent<Text>().alignment = TextAnchor.MiddleLeft;
            }            

            m_Index = idx + 1;
            m_VoiceId = info[idx].m_VoiceID;

            // With no URL, the head image loads by its local name; with a URL, the local name is
            // passed along too.
            if (string.IsNullOrEmpty(info[idx].m_HeadImageUrl))
            {                    
                UIManager.Unity_UGUIImageLoadUIMaterial(m_UIHeadImage, info[idx].m_HeadImage);
            }
            else
            {                    
                UIManager.Unity_UGUIImageLoadUIMaterialByURL(m_UIHeadImage, info[idx].m_HeadImageUrl, info[idx].m_HeadImage);
            }
        }
    }

    /// <summary>
    /// Public entry for the row's click; it only plays the recording and logs the event.
    /// </summary>
    public void OnItemClick()
    {
        OnPlayButtonClick();
    }
}
