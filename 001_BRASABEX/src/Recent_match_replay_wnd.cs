/*
 * Shows a scrolling list of recent matches whose rows are filled from a static list that Lua
 * supplies. Lua passes a table of rows to UpdateRecentMatchReplayData, which turns each row into a
 * data object, stores it in replayListDataList, sets the scroll rect's totalCount and refreshes
 * it. The scroll rect then binds row templates by index through UpdateData. Row buttons look up
 * their bound entry and pass its replay index to Lua functions held on the singleton Inst. Awake
 * fetches those functions from global Lua paths unless they were assigned already, and OnDestroy
 * disposes them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;
using BRASABEX.UI;
using XLua;


/// <summary>
/// One row of the recent-match list. It reads its data from
/// RecentMatchReplayWndMain.replayListDataList by index and routes its clicks to that window's Lua
/// callbacks.
/// </summary>
public class RecentMatchReplayWnd_ReplayItemTemplate : MonoBehaviour
{
    /// <summary>
    /// Position in replayListDataList that this row was last bound to. It is set only when
    /// UpdateData succeeds, so it stays 0 until the first successful bind.
    /// </summary>
    private int m_Index;
    public int GetIndex() => m_Index;

    /// <summary>
    /// The "BtnCheck" child drives the score handler and "BtnReplay" drives the replay handler.
    /// </summary>
    private void Awake()
    {
        var BtnScore = transform.Find(@"BtnCheck").gameObject.GetComponent<Button>();
        BtnScore.onClick.AddListener(this.OnBtnScoreClick);
        var BtnReplay = transform.Find(@"BtnReplay").gameObject.GetComponent<Button>();
        BtnReplay.onClick.AddListener(this.OnBtnReplayClick);
    }

    /// <summary>
    /// Sends Lua the entry's m_ReplayIdx, the first field of the Lua row, rather than the row's
    /// list position.
    /// </summary>
    private void OnBtnScoreClick()
    {
        RecentMatchReplayWndMain.Inst.OnBtnScoreClick.Call(
           RecentMatchReplayWndMain.replayListDataList[m_Index].m_ReplayIdx
        );
    }

    private void OnBtnReplayClick()
    {
        RecentMatchReplayWndMain.Inst.OnBtnReplayClick.Call(
           RecentMatchReplayWndMain.replayListDataList[m_Index].m_ReplayIdx
        );
    }

    /// <summary>
    /// An idx at or past the list's end, an empty list or a null entry changes nothing. The row
    /// then keeps its previous content and m_Index.
    /// </summary>
    public void UpdateData(int idx)
    {
        List<RecentMatchReplayWnd_ReplayItemTemplateData> list = RecentMatchReplayWndMain.replayListDataList;
        if (list != null && list.Count > 0 && idx < list.Count)
        {
            var data = list[idx];
            if (data != null)
            {
                GameObject _WinIcon = transform.Find(@"WinIcon").gameObject;
                GameObject _LoseIcon = transform.Find(@"LoseIcon").gameObject;

                Text _SingleTitle = transform.Find(@"Single_Title").GetComponent<Text>();
                Text _Text_Time_Single = transform.Find(@"Single_Title/Text_Time").GetComponent<Text>();
                Text _DoubleTitle = transform.Find(@"Double_Title").GetComponent<Text>();
                Text _Double_Title2 = transform.Find(@"Double_Title/Double_Title2").GetComponent<Text>();
                Text _Text_Time_Double = transform.Find(@"Double_Title/Text_Time").GetComponent<Text>();

                Text _Text_Rank = transform.Find(@"Text_Rank").GetComponent<Text>();
                Image _Icon = transform.Find(@"Icon_Award/Icon").GetComponent<Image>();
                Image _IconMat = transform.Find(@"Icon_Award/Icon_mat").GetComponent<Image>();
                Text _Text_Broke = transform.Find(@"Icon_Award/Text_Broke").GetComponent<Text>();
                Text _TextNum = transform.Find(@"Icon_Award/TextNum").GetComponent<Text>();
                Button _ReplayButton = transform.Find(@"BtnReplay").GetComponent<Button>();
                Button _ReplayButtonIcon = transform.Find(@"BtnReplay/Image").GetComponent<Button>();

                _WinIcon.SetActive(data.m_IsWin);
                _LoseIcon.SetActive(!data.m_IsWin);

                // A null or empty deputy title selects the one-line layout. For example, "" shows
                // Single_Title with name and time, and "Final" shows Double_Title with the name,
                // "Final" and the time.
                bool bSingleData = string.IsNullOrEmpty(data.m_DeputyTitle);
                _SingleTitle.gameObject.SetActive(bSingleData);
                _DoubleTitle.gameObject.SetActive(!bSingleData);
                if (bSingleData)
                {
                    _SingleTitle.text = data.m_MatchName;
                    _Text_Time_Single.text = data.m_MatchTime;
                }
                else
                {
                    _DoubleTitle.text = data.m_MatchName;
                    _Double_Title2.text = data.m_DeputyTitle;
                    _Text_Time_Double.text = data.m_MatchTime;
                }


                _Text_Rank.text = data.m_RankInfo;
                // m_UseMat decides whether m_RewardIcon is loaded as a UI material onto Icon_mat
                // or as a sprite onto Icon. Only the matching image stays active.
                _Icon.gameObject.SetActive(!data.m_UseMat);
                _IconMat.gameObject.SetActive(data.m_UseMat);
                if (data.m_UseMat)
                {
                    UIManager.Unity_UGUIImageLoadUIMaterial(_IconMat, data.m_RewardIcon);
                }
                else
                {
                    UIManager.instance.LoadSprite(data.m_RewardIcon, _Icon);
                }
                _TextNum.text = data.m_RewardInfo;
                _Text_Broke.text = data.m_BKInfo;
                // The replay button and its inner image button are made non-interactable when the
                // entry has no replay file.
                _ReplayButton.interactable = data.m_hasReplayFile;
                _ReplayButtonIcon.interactable = data.m_hasReplayFile;

                // Set last so the click handlers only point at an entry whose data was actually
                // shown.
                m_Index = idx;
            }
        }
    }
}

/// <summary>
/// Marks the type for xLua reflection access, so Lua can reach its members such as
/// UpdateRecentMatchReplayData and ClearCells.
/// </summary>
[XLua.ReflectionUse]
public class RecentMatchReplayWndMain : MonoBehaviour
{
    public static RecentMatchReplayWndMain Inst { get; private set; }
    /// <summary>
    /// Static, so every row template reads the same list and the data outlives a single window
    /// instance. UpdateRecentMatchReplayData rebuilds it.
    /// </summary>
    public static List<RecentMatchReplayWnd_ReplayItemTemplateData> replayListDataList = new List<RecentMatchReplayWnd_ReplayItemTemplateData>();

    public LoopScrollRect replayListScrollRect;

    public XLua.LuaFunction OnBtnScoreClick;
    public XLua.LuaFunction OnBtnReplayClick;

    public XLua.LuaFunction OnScrollRect2Bottom;

    /// <summary>
    /// Calls the Lua handler whenever the normalized vertical position is 1 or more. It can fire on
    /// every value change while the list rests at that end.
    /// </summary>
    public void OnScrollViewValueChanged()
    {
        if (replayListScrollRect.verticalNormalizedPosition >= 1.0f)
        {
            OnScrollRect2Bottom.Call();
        }
    }

    private void Awake()
    {
        Utilities.CheckMultipleInst(Inst);
        Inst = this;

        // A function already assigned, for example in the inspector, is kept. Otherwise it is
        // looked up under the global CProfileWnd table.
        if (OnBtnScoreClick == null)
        {
            OnBtnScoreClick = LuaEnv.Instance.Global.GetInPath<LuaFunction>("CProfileWnd.OnBtnScoreClick");
        }
        if (OnBtnReplayClick == null)
        {
            OnBtnReplayClick = LuaEnv.Instance.Global.GetInPath<LuaFunction>("CProfileWnd.OnBtnReplayClick");
            
        }
        if (OnScrollRect2Bottom == null)
        {
            OnScrollRect2Bottom = LuaEnv.Instance.Global.GetInPath<LuaFunction>("CProfileWnd.OnScrollRect2Bottom");
            
        }
    }

    /// <summary>
    /// Each Lua function is disposed and nulled so the C# side holds no reference after the window
    /// is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        if (OnBtnScoreClick != null)
        {
            OnBtnScoreClick.Dispose();
            OnBtnScoreClick = null;
        }
        if (OnBtnReplayClick != null)
        {
            OnBtnReplayClick.Dispose();
            OnBtnReplayClick = null;
        }
        if (OnScrollRect2Bottom != null)
        {
            OnScrollRect2Bottom.Dispose();
            OnScrollRect2Bottom = null;
        }
    }

    public void ClearCells()
    {
        replayListScrollRect.ClearCells();
    }

    /// <summary>
    /// Lua arrays start at 1, so the loop runs from 1 to info.Length. Each subtable is read by
    /// position 1 to 11. Three subtables, for example, give totalCount 3. RefreshCells updates the
    /// cells on screen. When bNeedRefill is true, RefillCells(0, animate) also refills the view
    /// from the first entry.
    /// </summary>
    public void UpdateRecentMatchReplayData(LuaTable info, bool bNeedRefill = true, bool animate = true)
    {
        // Cleared first so the list mirrors exactly the rows in info.
        replayListDataList.Clear();
        for (int i = 1; i <= info.Length; i++)
        {
            info.Get(i, out LuaTable subinfo);
            subinfo.Get(1, out int idx);
            subinfo.Get(2, out bool isWin);
            subinfo.Get(3, out string matchName);
            subinfo.Get(4, out string deputyTitle);
            subinfo.Get(5, out string matchTime);
            subinfo.Get(6, out string rankState);
            subinfo.Get(7, out string rewardIcon);
            subinfo.Get(8, out string rewardNum);
            subinfo.Get(9, out string brokeEquip);
            subinfo.Get(10, out bool useMat);
            subinfo.Get(11, out bool hasReplayFile);
            RecentMatchReplayWnd_ReplayItemTemplateData data = new RecentMatchReplayWnd_ReplayItemTemplateData(
                idx, isWin, matchName, deputyTitle, matchTime, rankState,
                rewardIcon, rewardNum, brokeEquip, hasReplayFile, useMat);
            replayListDataList.Add(data);
        }

        int count = replayListDataList.Count;
        if (count >= 0)
        {
            replayListScrollRect.totalCount = count;
            replayListScrollRect.RefreshCells();
            if (bNeedRefill)
            {
                replayListScrollRect.RefillCells(0, animate);
            }
        }
    }
}
