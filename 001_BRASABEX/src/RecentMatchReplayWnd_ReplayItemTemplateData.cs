/*
 * Holds one recent-match replay row with the same eleven fields, in the same constructor order, as
 * NetRecentRecord_ReplayItemTemplateData; the constructor copies each argument into its matching
 * public field.
 */
using UnityEngine.UI;
using XLua;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using BRASABEX;
using BRASABEX.UI;

public class RecentMatchReplayWnd_ReplayItemTemplateData
{
    public int m_ReplayIdx;
    public bool m_IsWin;
    public string m_MatchName;
    public string m_DeputyTitle;
    public string m_MatchTime;
    public string m_RankInfo;
    public string m_RewardIcon;
    public string m_RewardInfo;
    public string m_BKInfo;
    public bool m_hasReplayFile;
    public bool m_UseMat;
    /// <summary>
    /// Arguments are stored as given, with no checks, so null strings stay null.
    /// </summary>
    public RecentMatchReplayWnd_ReplayItemTemplateData(int replayIdx, bool isWin, string matchName, string deputyTitle, string matchTime, 
		string rankInfo, string rewardIcon, string rewardInfo, string bkInfo, bool hasReplayFile, bool useMat)
    {
        m_ReplayIdx = replayIdx;
        m_IsWin = isWin;
        m_MatchName = matchName;
        m_DeputyTitle = deputyTitle;
        m_MatchTime = matchTime;
        m_RankInfo = rankInfo;
        m_RewardIcon = rewardIcon;
        m_RewardInfo = rewardInfo;
        m_BKInfo = bkInfo;
        m_hasReplayFile = hasReplayFile;
        m_UseMat = useMat;
    }
}
