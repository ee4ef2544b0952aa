/*
 * Renders one row of the top-player spectator list and forwards its taps to Lua. UpdateData reads
 * the entry at a given position from the static list that SpectatorWndMain fills. It loads the
 * avatar from a URL or a material, picks the gender icon, writes level, name, watcher and charm
 * text, and shows the title image for the play mode. The two button handlers call Lua functions
 * held by SpectatorWndMain.Inst, passing the row's stored index or the charm badge, so that window
 * must be alive while rows are clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Security.Cryptography;
using DG.Tweening;
using XLua;
using BRASABEX.UI;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;

public class SpectatorWnd_HighEndPlayerItemTemplate : MonoBehaviour,  ILoopScrollRectGoIdx
{
    /// <summary>
    /// Position in SpectatorWndMain.highEndPlayerListData that this row shows. UpdateData sets it
    /// last, so it changes only once the whole row has been written, and the watch handler reads
    /// the entry at it.
    /// </summary>
    private int m_Index=0;

    /// <summary>
    /// Lua localization lookup shared by every row. Each Awake fetches it again; a
    /// NullReferenceException during the lookup is swallowed and leaves the earlier value in place.
    /// </summary>
    private static XLua.LuaFunction GetLocalizeDesignData;
    public int GetIndex() { return m_Index; }
    public GameObject GetGo() { return gameObject; }
    ScrollID m_ID = null;

    // Use this for initialization
    void Awake()
    {
        // 默认组件初始化
        {
            Button m_Btn_WatchHighEndPlayer_Button = transform.Find("Btn_PlayerInfo").gameObject.GetComponent<Button>();
            m_Btn_WatchHighEndPlayer_Button.onClick.AddListener(OnBtnWatchHighEndPlayerClick);

            Button m_Img_CharmBg_Button = transform.Find("Img_CharmBg").gameObject.GetComponent<Button>();
            m_Img_CharmBg_Button.onClick.AddListener(OnBtnCharmTipClick);
        }
        {
            try
            {
                GetLocalizeDesignData = XLua.LuaEnv.Instance.Global.Get<LuaFunction>("g_GetLocalizeDesignData");
            }
            catch (System.NullReferenceException)
            {

            }
        }
        m_ID = GetComponent<ScrollID>();
    }
    void OnBtnWatchHighEndPlayerClick()
    {
        // Passes the game's PlayId and the player's id and name to Lua. m_Index must still lie
        // inside the list, which is cleared and rebuilt on every update from Lua.
        SpectatorWndMain.Inst.OnBtnWatchHighEndPlayerClick.Call(SpectatorWndMain.highEndPlayerListData[m_Index].m_PlayId, SpectatorWndMain.highEndPlayerListData[m_Index].m_PlayerId, SpectatorWndMain.highEndPlayerListData[m_Index].m_PlayerName);
    }
    void OnBtnCharmTipClick()
    {
        Button m_Img_CharmBg_Button = transform.Find("Img_CharmBg").gameObject.GetComponent<Button>();
        
        SpectatorWndMain.Inst.OnBtnCharmTipClick.Call(m_Img_CharmBg_Button.gameObject);
    }
    public void UpdateData(int idx)
    {
        if (SpectatorWndMain.highEndPlayerListData != null && SpectatorWndMain.highEndPlayerListData.Count > 0 &&idx < SpectatorWndMain.highEndPlayerListData.Count)
        {
            SpectatorWnd_HighEndPlayerItemTemplateData m_TemplateData = SpectatorWndMain.highEndPlayerListData[idx];
            if (m_TemplateData != null)
            {
                {
                    m_ID.id = idx;
                    Image[] m_Img_TitlePanel = transform.Find("TitlePanel").GetComponentsInChildren<Image>(true);
                    //性别
                    Image m_Img_Sex_Image = transform.Find("Img_Sex").GetComponent<Image>();
                    //等级
                    Text m_Tex_Grade_Text = transform.Find("Tex_Grade").GetComponent<Text>();
                    //用户
                    Text m_Tex_Name_Text = transform.Find("Tex_Name").GetComponent<Text>();
                    //观看人数
                    Text m_Tex_PeopleNum_Text = transform.Find("Img_PeopleNumBg/Text_PeopleNum").GetComponent<Text>();
                    //魅力值人数
                    Text m_Tex_Charm_Text = transform.Find("Img_CharmBg/Text_Charm").GetComponent<Text>();
                    //头像
                    GameObject m_Obj_Head_Image = transform.Find("Img_Head").gameObject;
                    Image image = m_Obj_Head_Image.GetComponent<Image>();
                    string image_name = m_TemplateData.m_HeadImage;
                    // Without a URL the avatar comes from a named material. Any web texture on the
                    // image is released first; then the material is loaded, or it is unloaded and
                    // the avatar hidden when no name is given.
                    if (string.IsNullOrEmpty(m_TemplateData.m_HeadImageUrl))
                    {
                        BRASABEX.UI.UIManager.DestroyWebTexture_New(m_Obj_Head_Image.GetComponent<Image>());
                        if (!string.IsNullOrEmpty(image_name))
                        {
                            m_Obj_Head_Image.SetActive(true);
                            BRASABEX.UI.UIManager.Unity_UGUIImageLoadUIMaterial(image, image_name);
                        }
                        else
                        {
                            BRASABEX.UI.UIManager.Unity_UGUIImageUnloadUIMaterial(image);
                            m_Obj_Head_Image.SetActive(false);
                        }
                    }
                    else
                    {
                        BRASABEX.UI.UIManager.LoadWebTextureByURL_New(image, m_TemplateData.m_HeadImageUrl,m_TemplateData.m_HeadImage);
                        m_Obj_Head_Image.SetActive(true);
                    }
                    int gender = 0;
                    // A Gender that is not a number, like numeric values other than 1 and 2, falls
                    // back to icon 0, so "3" loads GenderIcon_0.mat.
                    if (!int.TryParse(m_TemplateData.m_Gender, out gender))
                    {
                        gender = 0;
                    }
                    if (gender != 1 && gender != 2)
                    {
                        gender = 0;
                    }
                    BRASABEX.UI.UIManager.Unity_UGUIImageLoadUIMaterial(m_Img_Sex_Image, string.Format("Assets/Res/UI/Texture/UNO/PlayerHead/Material/GenderIcon_{0}.mat", gender));
                    
                    m_Tex_Grade_Text.text = m_TemplateData.m_Grade;
                    m_Tex_Name_Text.text = m_TemplateData.m_PlayerName;
                    m_Tex_PeopleNum_Text.text = m_TemplateData.m_WatchNum;
                    m_Tex_Charm_Text.text = m_TemplateData.m_CharmNum;
                    int iPlayMode = 1;
                    // PlayMode picks the title image by position, counting from 1. For "2", every
                    // Image found under TitlePanel, inactive ones included, is hidden and the
                    // second is shown; a value that is not a number shows the first. The value must
                    // lie between 1 and the number of those images.
                    if (!int.TryParse(m_TemplateData.m_PlayMode, out iPlayMode))
                    {
                        iPlayMode = 1;
                    }
                    for (int i = 0; i < m_Img_TitlePanel.Length; i++)
                    {
                        m_Img_TitlePanel[i].gameObject.SetActive(false);
                    }
                    m_Img_TitlePanel[iPlayMode-1].gameObject.SetActive(true);
                    //设置等级称号的本地化字符串
                    string Language = CAppClient.Inst.GetLocalData().Language;
                    // Replaces the raw grade written above with the localized level prefix for the
                    // client language followed by the grade, so a grade of "12" shows as that
                    // prefix plus 12.
                    object[] oArrayRetAPI = GetLocalizeDesignData.Call("LanguageText", Language, "PLAYER_INFO_LV_1");
                    m_Tex_Grade_Text.text = (string)oArrayRetAPI[0] + m_TemplateData.m_Grade;
                    m_Index = idx;
                }
            }
        }
    }
}
