/*
 * Holds row data for the spectator window's friend and high-end player lists and the template that
 * draws one friend row. The template reads SpectatorWndMain.friendListData by index and fills the
 * head image, gender icon, grade, watcher count, charm count and play-mode picture. Its clicks go
 * to Lua functions on SpectatorWndMain.Inst. It also exposes its index and GameObject through
 * ILoopScrollRectGoIdx.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.UI;
using XLua;

/// <summary>
/// Holds one friend row with every value kept as the string it was given, including numbers such as
/// gender and play mode.
/// </summary>
public class SpectatorWnd_FriendItemTemplateData
{
    public string m_PlayerId;
    public string m_PlayerName;
    public string m_Grade;
    public string m_HeadImage;
    public string m_HeadImageUrl;
    public string m_Gender;
    public string m_CharmNum;
    public string m_WatchNum;
    public string m_PlayMode;
    public string m_PlayId;

    public SpectatorWnd_FriendItemTemplateData(string PlayerId, string PlayerName, string Grade, string HeadImage, string HeadImageUrl, string Gender, string CharmNum, string WatchNum, string PlayMode, string PlayId)
    {
        this.m_PlayerId = PlayerId;
        this.m_PlayerName = PlayerName;
        this.m_Grade = Grade;
        this.m_HeadImage = HeadImage;
        this.m_HeadImageUrl = HeadImageUrl;
        this.m_Gender = Gender;
        this.m_CharmNum = CharmNum;
        this.m_WatchNum = WatchNum;
        this.m_PlayMode = PlayMode;
        this.m_PlayId = PlayId;
    }
}

public class SpectatorWnd_FriendItemTemplate : MonoBehaviour, ILoopScrollRectGoIdx
{
    private int m_Index;

    /// <summary>
    /// Static and shared by all rows. Every Awake reassigns it, and a NullReferenceException during
    /// the lookup is swallowed, leaving the previous value in place.
    /// </summary>
    static XLua.LuaFunction GetLocalizeDesignData = null;

    /// <summary>
    /// UpdateData writes the row's list index into this component's id.
    /// </summary>
    ScrollID m_ID;

    public int GetIndex() => m_Index;

    public GameObject GetGo() => gameObject;

    private void Awake()
    {
        var BtnPlayerInfo = transform.Find(@"Btn_PlayerInfo").gameObject.GetComponent<Button>();
        BtnPlayerInfo.onClick.AddListener(this.OnBtnWatchFriendClick);

        var BtnCharmBg = transform.Find(@"Img_CharmBg").gameObject.GetComponent<Button>();
        BtnCharmBg.onClick.AddListener(this.OnBtnCharmTipClick);

        try
        {
            GetLocalizeDesignData = LuaEnv.Instance.Global.Get<LuaFunction>("g_GetLocalizeDesignData");
        }
        catch (NullReferenceException)
        {

        }

        m_ID = GetComponent<ScrollID>();
    }

    /// <summary>
    /// Sends the bound entry's play id, player id and player name, in that order.
    /// </summary>
    private void OnBtnWatchFriendClick()
    {
        SpectatorWndMain.Inst.OnBtnWatchFriendClick.Call(
          SpectatorWndMain.friendListData[m_Index].m_PlayId,
          SpectatorWndMain.friendListData[m_Index].m_PlayerId,
          SpectatorWndMain.friendListData[m_Index].m_PlayerName);
    }

    /// <summary>
    /// Passes the charm background's GameObject itself to the Lua handler.
    /// </summary>
    private void OnBtnCharmTipClick()
    {
        var BtnCharmBg = transform.Find(@"Img_CharmBg").gameObject.GetComponent<Button>();
        SpectatorWndMain.Inst.OnBtnCharmTipClick.Call(
            BtnCharmBg.gameObject
        );
    }

    /// <summary>
    /// An idx outside the list, an empty list or a null entry leaves the row unchanged.
    /// </summary>
    public void UpdateData(int idx)
    {
        List<SpectatorWnd_FriendItemTemplateData> list = SpectatorWndMain.friendListData;
        if (list != null && list.Count > 0 && idx < list.Count)
        {
            var data = list[idx];
            if (data != null)
            {
                m_ID.id = idx;


                // Passing true includes inactive children. The order of this array decides which
                // picture a play mode selects below.
                Image[] PlayModePic  = transform.Find(@"TitlePanel").GetComponentsInChildren<Image>(true);

                Image Img_Sex = transform.Find(@"Img_Sex").GetComponent<Image>();

                Text Tex_Grade = transform.Find(@"Tex_Grade").GetComponent<Text>();
                Text _Text_PeopleNum = transform.Find(@"Img_PeopleNumBg/Text_PeopleNum").GetComponent<Text>();
                Text _Text_Charm = transform.Find(@"Img_CharmBg/Text_Charm").GetComponent<Text>();

                // Skipped when there is no notify callback or it has no
                // UpdateSpectatorFBFriendIcon handler.
                XLuaManager.notifyCallback?.UpdateSpectatorFBFriendIcon?.Invoke(gameObject, data.m_PlayerId);

                GameObject _Img_Head = transform.Find(@"Img_Head").gameObject;
                Image _Img_HeadImage = _Img_Head.GetComponent<Image>();

                string HeadImageName = data.m_HeadImage;
                // With no URL, any web texture is destroyed and the head is loaded as a material
                // by name, or hidden if the name is empty too. With a URL, the web texture loader
                // gets both the URL and the name.
                if (string.IsNullOrEmpty(data.m_HeadImageUrl) == true)
                {
                    UIManager.DestroyWebTexture_New(_Img_HeadImage);
                    if (!string.IsNullOrEmpty(HeadImageName))
                    {
                        _Img_Head.SetActive(true);

                        UIManager.Unity_UGUIImageLoadUIMaterial(_Img_HeadImage, HeadImageName);
                        
                    }
                    else
                    {
                        UIManager.Unity_UGUIImageUnloadUIMaterial(_Img_HeadImage);
                        _Img_Head.SetActive(false);
                    }
                }
                else
                {
                    UIManager.LoadWebTextureByURL_New(_Img_HeadImage, data.m_HeadImageUrl, data.m_HeadImage);
                    _Img_Head.SetActive(true);
                }

                // A gender that fails to parse or is not 1 or 2 becomes 0. For example, "2" loads
                // GenderIcon_2.mat and "7" loads GenderIcon_0.mat.
                int gender = 0;
                if (!int.TryParse(data.m_Gender, out gender))
                {
                    gender = 0;
                }
                if (gender != 1 && gender != 2)
                {
                    gender = 0;
                }
                UIManager.Unity_UGUIImageLoadUIMaterial(Img_Sex, $"Assets/Res/UI/Texture/UNO/PlayerHead/Material/GenderIcon_{gender}.mat");
                Tex_Grade.text = data.m_Grade;
                _Text_PeopleNum.text = data.m_WatchNum;
                _Text_Charm.text = data.m_CharmNum;


                // An unparsable play mode falls back to 1. Mode n shows image n-1 after hiding all
                // of them, so "3" shows the third Image found under TitlePanel.
                int PlayMode = 1;
                if (!int.TryParse(data.m_PlayMode, out PlayMode))
                {
                    PlayMode = 1;
                }

                for (int i = 0; i < PlayModePic.Length; i++)
                {
                    PlayModePic[i].gameObject.SetActive(false);
                }
                PlayModePic[PlayMode - 1].gameObject.SetActive(true);

                // The grade text set above is replaced here by the localized prefix followed by
                // m_Grade.
                string lang = BRASABEX.Engine.CAppClient.Inst.GetLocalData().Language;
                // Call returns an object array, and its first element is used as the prefix
                // string.
                object[] tmp = GetLocalizeDesignData.Call("LanguageText", lang, "PLAYER_INFO_LV_1");
                Tex_Grade.text = (string)tmp[0] + data.m_Grade;

                m_Index = idx;
            }
        }
    }
}

/// <summary>
/// Carries the same fields as the friend row data, but its constructor takes PlayId first.
/// </summary>
public class SpectatorWnd_HighEndPlayerItemTemplateData
{
    public string m_PlayId;
    public string m_PlayerId;
    public string m_PlayerName;
    public string m_Grade;
    public string m_HeadImage;
    public string m_HeadImageUrl;
    public string m_Gender;
    public string m_CharmNum;
    public string m_WatchNum;
    public string m_PlayMode;

    public SpectatorWnd_HighEndPlayerItemTemplateData(string PlayId, string PlayerId, string PlayerName, string Grade, string HeadImage, string HeadImageUrl, string Gender, string CharmNum, string WatchNum, string PlayMode)
    {
        this.m_PlayId = PlayId;
        this.m_PlayerId = PlayerId;
        this.m_PlayerName = PlayerName;
        this.m_Grade = Grade;
        this.m_HeadImage = HeadImage;
        this.m_HeadImageUrl = HeadImageUrl;
        this.m_Gender = Gender;
        this.m_CharmNum = CharmNum;
        this.m_WatchNum = WatchNum;
        this.m_PlayMode = PlayMode;
    }
}
