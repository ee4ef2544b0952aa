/*
 * Draws one quick-match score row from GameScoringWndMain.quickMatchDataList and forwards its
 * button clicks to the Lua-bound delegates on that class. Awake wires the broke, peak and ticket
 * buttons once. UpdateData stores the row index, fills the texts, sets up the VIP badge, chooses
 * between the ticket button and the broke or peak buttons, and then resets and overrides colours
 * through the shared RestoreDefaultColors. The click handlers look up the entry by the stored
 * index when the click happens, so they report whatever the list holds at that index then.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRASABEX.Engine;
using BRASABEX.UI;

public class GameScoringWnd_QuickMatchScoreDetailTemplate : MonoBehaviour
{
    /// <summary>
    /// Set by UpdateData. Before the first UpdateData it is 0, so clicks then read entry 0.
    /// </summary>
    int m_Index;
    int m_BrokeOrPeak;
    Button m_BtnBroke;
    Button m_BtnPeak;
    Button m_BtnTicketInfo;
    GameObject m_VipGo;
    /// <summary>
    /// Per-instance colour cache passed by ref to
    /// GameScoringWnd_ScoreDetailTemplate.RestoreDefaultColors, laid out the same way.
    /// </summary>
    Color[] m_DefaultColors;
	
    /// <summary>
    /// Listeners are added once per instance. A recycled row keeps them and only its m_Index
    /// changes.
    /// </summary>
    void Awake()
    {
        m_BtnBroke = transform.Find("btnBroke").gameObject.GetComponent<Button>();
        m_BtnBroke.onClick.AddListener(OnBtnBrokeClick);

        m_BtnPeak = transform.Find("btnPeak").gameObject.GetComponent<Button>();
        m_BtnPeak.onClick.AddListener(OnBtnPeakClick);

        m_BtnTicketInfo = transform.Find("btnTicketInfo").gameObject.GetComponent<Button>();
        m_BtnTicketInfo.onClick.AddListener(OnBtnTicketInfoClick);
    }

    /// <summary>
    /// The broke and peak handlers send the same entry fields; only the button object passed along
    /// differs.
    /// </summary>
    void OnBtnBrokeClick()
    {
        if (GameScoringWndMain.OnBtnBrokePeakClick_t != null)
        {
            GameScoringWnd_QuickMatchDetailInfoData data = GameScoringWndMain.quickMatchDataList[m_Index];
            if (data != null)
            {
                GameScoringWndMain.OnBtnBrokePeakClick_t(data.m_BrokeOrPeak, data.m_Point, data.m_FinalScore, m_BtnBroke.gameObject);
            }
        }
    }
    void OnBtnPeakClick()
    {
        if (GameScoringWndMain.OnBtnBrokePeakClick_t != null)
        {
            GameScoringWnd_QuickMatchDetailInfoData data = GameScoringWndMain.quickMatchDataList[m_Index];
            if (data != null)
            {
                GameScoringWndMain.OnBtnBrokePeakClick_t(data.m_BrokeOrPeak, data.m_Point, data.m_FinalScore, m_BtnPeak.gameObject);
            }
        }
    }

    /// <summary>
    /// A real click always passes a duration of 0. The automatic call from UpdateData passes 3.
    /// </summary>
    void OnBtnTicketInfoClick()
    {
        if (GameScoringWndMain.OnBtnTicketInfoClick_t != null)
        {
            GameScoringWnd_QuickMatchDetailInfoData data = GameScoringWndMain.quickMatchDataList[m_Index];
            if (data != null)
            {
                GameScoringWndMain.OnBtnTicketInfoClick_t(data.m_FinalScore, m_BtnTicketInfo.gameObject, 0);
            }
        }
    }
    /// <summary>
    /// Called by UpdateData each time a ticket row is drawn, so the ticket delegate fires when the
    /// row is shown, not only on click. The entry is checked only to skip null entries.
    /// </summary>
    void OnTicketInfoClick(int finalScore, float duration)
    {
        if (GameScoringWndMain.OnBtnTicketInfoClick_t != null)
        {
            GameScoringWnd_QuickMatchDetailInfoData data = GameScoringWndMain.quickMatchDataList[m_Index];
            if (data != null)
            {
                GameScoringWndMain.OnBtnTicketInfoClick_t(finalScore, m_BtnTicketInfo.gameObject, duration);
            }
        }
    }

    public void UpdateData(int idx)
    {
        
        // An empty list or an index at or past the end leaves the row as it was, including its old
        // m_Index.
        if (GameScoringWndMain.quickMatchDataList != null && GameScoringWndMain.quickMatchDataList.Count > 0 && idx < GameScoringWndMain.quickMatchDataList.Count)
        {
            GameScoringWnd_QuickMatchDetailInfoData data = GameScoringWndMain.quickMatchDataList[idx];
            if (data != null)
            {
                m_Index = idx;
                GameObject bg = transform.Find("bg").gameObject;
                Text Name = transform.Find("name").gameObject.GetComponent<Text>();
                Text Score = transform.Find("score").gameObject.GetComponent<Text>();
                Text Bonus = transform.Find("bonus").gameObject.GetComponent<Text>();
                Text Total = transform.Find("total").gameObject.GetComponent<Text>();
                GameObject btnBrobe = transform.Find("btnBroke").gameObject;
                GameObject btnPeak = transform.Find("btnPeak").gameObject;
                GameObject btnTicketInfo = transform.Find("btnTicketInfo").gameObject;
                
                GameObject vipGo = transform.Find("VIP").gameObject;

                Name.text = data.m_Name;
                Score.text = data.m_Point.ToString();
                Bonus.text = data.m_Bonus.ToString();
                Total.text = data.m_FinalScore.ToString();
                // The badge is shown only for a positive level with a hide flag other than 1. For
                // example, level 3 with flag 0 shows the badge, while level 3 with flag 1 hides
                // it.
                if (data.m_VipHideFlag != 1 && data.m_VipLevel > 0)
                {
                    vipGo.SetActive(true);
                    // Effects added for a previous entry on this recycled row are cleared before
                    // anything new is added.
                    CEffectMgr.Inst.ClearUIFX(vipGo);
                    Image MyImage = UIManager.Unity_GetUGUIImage(vipGo, string.Empty);
                    // Levels 1 to 4 show the image with material v1 to v4. Level 5 and above hide
                    // the image and attach an effect prefab instead; level 5, for example, builds
                    // vip_mingzi_saoguang_05.prefab.
                    if (data.m_VipLevel < 5)     
                    {
                        if (MyImage != null)
                        {
                            MyImage.enabled = true;
                        }

                        string imgPath = string.Format("Assets/Res/UI/Texture/UNO/VIP/Material/v{0}.mat", data.m_VipLevel);
                        UIManager.Unity_UGUIImageLoadUIMaterial(vipGo, imgPath);
                    }
                    else
                    {
                        if (MyImage != null)
                        {
                            MyImage.enabled = false;
                        }

                        string prefabPath = string.Format("fx/ui/prefab/vip_mingzi_saoguang_0{0}.prefab", data.m_VipLevel);
                        CEffectMgr.Inst.AddUIFXByPath(prefabPath, vipGo, true, int.MaxValue, 0, 1f, -1, 1f, 1f, 1f, false);
                    }
                    
                }
                else
                {
                    vipGo.SetActive(false);
                }

                // Ticket rows hide both the broke and peak buttons. A negative final score is
                // shown as 0, but the unchanged negative value is still passed to the ticket
                // delegate.
                if (data.m_UseTicket)
                {
                    if (data.m_FinalScore < 0)
                    {
                        Total.text = "0";
                    }
                    btnTicketInfo.SetActive(true);
                    btnBrobe.SetActive(false);
                    btnPeak.SetActive(false);
                    if (!string.IsNullOrEmpty(data.m_TicketMatPath))
                    {
                        UIManager.Unity_UGUIImageLoadUIMaterial(btnTicketInfo, data.m_TicketMatPath);
                    }
                   
                    OnTicketInfoClick(data.m_FinalScore, 3);
                }
                else
                {
                    btnTicketInfo.SetActive(false);
                    // A negative value shows broke, a positive value shows peak, and 0 shows
                    // neither.
                    btnBrobe.SetActive(data.m_BrokeOrPeak < 0);
                    btnPeak.SetActive(data.m_BrokeOrPeak > 0);
                }
                m_BrokeOrPeak = data.m_BrokeOrPeak;

                // Colours are reset after the button setup and before the optional overrides,
                // exactly as in the plain row. The tests below match
                // GameScoringWnd_ScoreDetailTemplate.UpdateData but cover four texts.
                GameScoringWnd_ScoreDetailTemplate.RestoreDefaultColors(new Text[] { Name, Score, Bonus, Total }, ref m_DefaultColors);

                Color color;
                if (!string.IsNullOrEmpty(data.m_BGColor) && ColorUtility.TryParseHtmlString(data.m_BGColor, out color))
                {
                    bg.GetComponent<Image>().color = color;
                    bg.SetActive(true);
                }
                else
                {
                    bg.SetActive(data.m_bShowBg);
                    bg.GetComponent<Image>().color = Color.white;
                }

                if (data.m_Color != null && ColorUtility.TryParseHtmlString(data.m_Color, out color))
                {
                    Name.color = color;
                    Score.color = color;
                    Bonus.color = color;
                    Total.color = color;
                }
                if (data.m_OutlineColor != null && ColorUtility.TryParseHtmlString(data.m_OutlineColor, out color))
                {
                    Name.GetComponent<Outline>().effectColor = color;
                    Score.GetComponent<Outline>().effectColor = color;
                    Bonus.GetComponent<Outline>().effectColor = color;
                    Total.GetComponent<Outline>().effectColor = color;
                }
            }
        }
    }

    public int GetIndex()
    {
        return m_Index;
    }
   
    
}
