/*
 * Holds one row of quick-match scoring results as plain fields, each copied from the matching
 * constructor argument; the colors are kept as strings and the ticket material as a path.
 */
using UnityEngine;
using XLua;
using UnityEngine.UI;


public class GameScoringWnd_QuickMatchDetailInfoData
{
    public bool m_bShowBg;

    public string m_Name;
    public int m_Point;
    public int m_Multipile;
    public int m_Bonus;
    public int m_FinalScore;
    public int m_BrokeOrPeak;
    public string m_BGColor;
    public string m_OutlineColor;
    public string m_Color;
    public int m_VipLevel;
    public int m_VipHideFlag;
    public bool m_UseTicket;
    public string m_TicketMatPath;

    /// <summary>
    /// Argument and field names differ: outline fills m_OutlineColor, col fills m_Color, and
    /// bUseTicket fills m_UseTicket.
    /// </summary>
    public GameScoringWnd_QuickMatchDetailInfoData(bool bShowBg, string name, int point, int multipile, int bonus, int finalScore, int brokeOrPeak, string bgColor, string outline, string col, int VipLevel,int VipHideFlag, bool bUseTicket, string ticketMatPath)
    {
        m_bShowBg = bShowBg;
        m_Name = name;
        m_Point = point;
        m_Multipile = multipile;
        m_Bonus = bonus;
        m_FinalScore = finalScore;
        m_BrokeOrPeak = brokeOrPeak;

        m_BGColor = bgColor;
        m_OutlineColor = outline;
        m_Color = col;

        m_VipLevel = VipLevel;
        m_VipHideFlag = VipHideFlag;
        m_UseTicket = bUseTicket;
        m_TicketMatPath = ticketMatPath;

    }
}
