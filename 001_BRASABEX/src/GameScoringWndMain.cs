/*
 * Reads score rows from Lua tables into two static lists, one for plain scoring and one for quick
 * match, and points looping scroll views at them. The row templates then read their entries by
 * index from these lists in their own UpdateData, so the lists must be refilled before the scroll
 * view refreshes. The static delegates are bound from Lua and are called by the quick-match rows
 * when their buttons are clicked. Inst holds the most recently awakened window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRASABEX.Engine;
using BRASABEX.Game;
using BRASABEX.UI;
using XLua;

/// <summary>
/// One row of the plain scoring list. The three colour strings are HTML colour strings, parsed only
/// when the row is drawn; a null or unparseable string leaves the row's default colour.
/// </summary>
public class GameScoringWnd_DetailInfoData
{
    public bool m_bShowBg;
    public string m_Name;
    public string m_Score;
    public int m_Round;
    public string m_BGColor;
    public string m_OutlineColor;
    public string m_Color;

    public GameScoringWnd_DetailInfoData(bool bShowBg, string name, string score, int round, string bgColor, string outline, string col)
    {
        m_bShowBg = bShowBg;
        m_Name = name;
        m_Score = score;
        m_Round = round;
        m_BGColor = bgColor;
        m_OutlineColor = outline;
        m_Color = col;
    }
}

public class GameScoringWnd_ScoreDetailTemplate : MonoBehaviour
{
    /// <summary>
    /// Filled once by RestoreDefaultColors and then reused for every row this instance shows. The
    /// first half holds text colours and the second half holds outline colours.
    /// </summary>
    private Color[] m_DefaultColors;

    public GameScoringWnd_ScoreDetailTemplate()
    {
    }

    // A recycled row first gets back its texts' own colours and outlines, saved on first use, so a
    // row without colours of its own does not keep the previous row's.
    internal static void RestoreDefaultColors(Text[] texts, ref Color[] defaults)
    {
        // Layout example for three texts: slots 0 to 2 hold the text colours and slots 3 to 5 hold
        // the outline colours. A text without an Outline leaves its outline slot unwritten, and
        // that slot is never read back either.
        if (defaults == null)
        {
            defaults = new Color[texts.Length * 2];
            for (int i = 0; i < texts.Length; i++)
            {
                defaults[i] = texts[i].color;
                Outline outline = texts[i].GetComponent<Outline>();
                if (outline != null)
                    defaults[texts.Length + i] = outline.effectColor;
            }
        }
        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].color = defaults[i];
            Outline outline = texts[i].GetComponent<Outline>();
            if (outline != null)
                outline.effectColor = defaults[texts.Length + i];
        }
    }

    /// <summary>
    /// An empty list or an index at or past the end leaves the row untouched. The row prefab must
    /// have children named bg, name, score and round.
    /// </summary>
    public void UpdateData(int idx)
    {
        if (GameScoringWndMain.dataList != null && GameScoringWndMain.dataList.Count > 0 && idx < GameScoringWndMain.dataList.Count)
        {
            GameScoringWnd_DetailInfoData data = GameScoringWndMain.dataList[idx];
            if (data != null)
            {
                GameObject bg = transform.Find("bg").gameObject;
                Text Name = transform.Find("name").gameObject.GetComponent<Text>();
                Text Score = transform.Find("score").gameObject.GetComponent<Text>();
                Text Round = transform.Find("round").gameObject.GetComponent<Text>();

                Name.text = data.m_Name;
                Score.text = data.m_Score.ToString();
                Round.text = data.m_Round.ToString();

                // Defaults go back first, so the optional overrides below apply on a clean row.
                // Without this, a parse failure would leave the previous row's colours in place.
                RestoreDefaultColors(new Text[] { Name, Score, Round }, ref m_DefaultColors);

                Color color;
                // A parseable background colour always shows the background, whatever m_bShowBg
                // says. Otherwise visibility follows m_bShowBg, and the tint is reset to white so
                // a recycled row loses the previous tint.
                if (!string.IsNullOrEmpty(data.m_BGColor) && ColorUtility.TryParseHtmlString(data.m_BGColor, out color))
                {
                    bg.GetComponent<Image>().color = color;
                    bg.SetActive(true);
                }
                else
                {
                    bg.SetActive(GameScoringWndMain.dataList[idx].m_bShowBg);
                    bg.GetComponent<Image>().color = Color.white;
                }

                // Only null is checked here; an empty string fails TryParseHtmlString and keeps
                // the restored default.
                if (data.m_Color != null && ColorUtility.TryParseHtmlString(data.m_Color, out color))
                {
                    Name.color = color;
                    Score.color = color;
                    Round.color = color;

                }
                // Each of the three texts needs an Outline component once an outline colour
                // parses.
                if (data.m_OutlineColor != null && ColorUtility.TryParseHtmlString(data.m_OutlineColor, out color))
                {
                    Name.GetComponent<Outline>().effectColor = color;
                    Score.GetComponent<Outline>().effectColor = color;
                    Round.GetComponent<Outline>().effectColor = color;
                }
            }
        }
    }


}

[ReflectionUse]
public class GameScoringWndMain : MonoBehaviour
{
    /// <summary>
    /// Marked so that XLua can bind this delegate type to a Lua function.
    /// </summary>
    [CSharpCallLua]
    public delegate void OnBtnBrokePeakClick (int BrokeOrPeak, int Socore, int finalScore, GameObject go );
    /// <summary>
    /// Stays null until Lua assigns it. The rows check for null before each call.
    /// </summary>
    public static OnBtnBrokePeakClick OnBtnBrokePeakClick_t = null;

    [CSharpCallLua]
    public delegate void OnBtnTicketInfoClick (int finalScore, GameObject go, float duration);
    public static OnBtnTicketInfoClick OnBtnTicketInfoClick_t = null;

    public LoopScrollRect scrollRect;
    /// <summary>
    /// Static and shared with GameScoringWnd_ScoreDetailTemplate, which indexes into it by row.
    /// </summary>
    public static List<GameScoringWnd_DetailInfoData> dataList = new List<GameScoringWnd_DetailInfoData>();

    public static GameScoringWndMain Inst { get; private set; }

    public LoopScrollRect quickMatchScrollRect;
    public static List<GameScoringWnd_QuickMatchDetailInfoData> quickMatchDataList = new List<GameScoringWnd_QuickMatchDetailInfoData>();

    void OnDestory()
    {
    }

    void Awake()
    {
        Utilities.CheckMultipleInst(Inst);
        // The previous instance goes to CheckMultipleInst before it is overwritten.
        Inst = this;
    }

    /// <summary>
    /// Lua arrays start at 1, so the loop runs from 1 to Length inclusive. The list is cleared
    /// first. With an empty table the list ends empty but the scroll view keeps its old count, and
    /// the row templates guard against that by checking Count.
    /// </summary>
    public void UpdateScoreDetailData(LuaTable info, bool bNeedRefill = true)
    {
        dataList.Clear();

        for (int i = 1; i <= info.Length; i++)
        {
            LuaTable data;
            info.Get(i, out data);
            bool bShowBg;
            data.Get("bShowBg", out bShowBg);
            string name;
            data.Get("name", out name);
            string score;
            data.Get("score", out score);
            int round;
            data.Get("round", out round);

            string bgColor;
            data.Get("bgColor", out bgColor);

            string outline;
            data.Get("outline", out outline);

            string col;
            data.Get("color", out col);

            if(data.ContainsKey("VipLevel"))
            {
                int vipLevel;
                data.Get("VipLevel", out vipLevel);
            }

            if(data.ContainsKey("VipHideFlag"))
            {
                int vipHideFlag;
                data.Get("VipHideFlag", out vipHideFlag);
            }
            
            // VipLevel and VipHideFlag are read only when present and are not stored in the plain
            // row.
            dataList.Add(new GameScoringWnd_DetailInfoData(bShowBg, name, score, round, bgColor, outline, col));
        }

        if (dataList.Count > 0)
        {
            // totalCount is set before RefreshCells so the refresh knows the new row count.
            // Passing bNeedRefill as false skips RefillCells, which otherwise refills the view
            // starting from index 0.
            scrollRect.totalCount = dataList.Count;
            scrollRect.RefreshCells();
            if (bNeedRefill)
                scrollRect.RefillCells(0, true);
        }
    }

    /// <summary>
    /// Same flow as UpdateScoreDetailData, but the VIP and ticket fields are read for every entry
    /// and stored in the quick-match entry.
    /// </summary>
    public void UpdateQuickMatchScoreDetailData(LuaTable info, bool bNeedRefill = true)
    {
        quickMatchDataList.Clear();

        for (int i = 1; i <= info.Length; i++)
        {
            LuaTable data;
            info.Get(i, out data);
            bool bShowBg;
            data.Get("bShowBg", out bShowBg);
            string name;
            data.Get("name", out name);
            int point;
            data.Get("point", out point);
            int multipile;
            data.Get("multipile", out multipile);
            int bonus;
            data.Get("bonus", out bonus);
            int finalScore;
            data.Get("finalScore", out finalScore);
            int brokeOrPeak;
            data.Get("brokeOrPeak", out brokeOrPeak);
            string bgColor;
            data.Get("bgColor", out bgColor);
            string outline;
            data.Get("outline", out outline);
            string col;
            data.Get("color", out col);

            int vipLevel;
            data.Get("VipLevel", out vipLevel);
            int vipHideFlag;
            data.Get("VipHideFlag", out vipHideFlag);

            bool useTicket;
            data.Get("bUseTicket", out useTicket);
            string ticketMatPath;
            data.Get("ticketMatPath", out ticketMatPath);
            
            quickMatchDataList.Add(new GameScoringWnd_QuickMatchDetailInfoData(bShowBg, name, point, multipile, bonus, finalScore, brokeOrPeak, bgColor, outline, col, vipLevel, vipHideFlag, useTicket, ticketMatPath));
        }

        if (quickMatchDataList.Count > 0)
        {
            quickMatchScrollRect.totalCount = quickMatchDataList.Count;
            quickMatchScrollRect.RefreshCells();
            if (bNeedRefill)
                quickMatchScrollRect.RefillCells(0, true);
        }
    }
}
