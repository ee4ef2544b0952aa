/*
 * Feeds a looping scroll list of recent match records from Lua and sends the list's events back to
 * Lua. Awake registers this component as Inst and fetches from the Lua global CNetPlayerInfoWnd
 * each callback not already assigned; OnDestroy disposes them. UpdateRecentMatchReplayData
 * rebuilds the static replayListDataList from a Lua table and resizes the scroll rect. Its
 * NetRecentRecord_ReplayItemTemplate cells read rows by index and call back through Inst.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using XLua;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using BRASABEX;
using BRASABEX.UI;

[ReflectionUse]
public class NetRecentRecordMain : MonoBehaviour {

	public static NetRecentRecordMain Inst { get; private set; }
	public LoopScrollRect replayListScrollRect;
	/// <summary>
	/// Static, so cells reach it without a reference; entry i comes from Lua row i+1.
	/// </summary>
	public static List<NetRecentRecord_ReplayItemTemplateData> replayListDataList = new List<NetRecentRecord_ReplayItemTemplateData>();

	public LuaFunction OnBtnScoreClick;

	public LuaFunction OnBtnReplayClick;

	public LuaFunction OnScrollRect2Bottom;

	public void OnScrollViewValueChanged()
	{
		// Checked on every value change, so the Lua callback can fire repeatedly while the
		// position stays at 1 or above.
		if (replayListScrollRect.verticalNormalizedPosition >= 1)
		{
			OnScrollRect2Bottom.Call();
		}
	}

	void Awake()
	{
		Utilities.CheckMultipleInst(Inst);
		Inst = this;

		if (OnBtnScoreClick == null)
		{
			OnBtnScoreClick = LuaEnv.Instance.Global.GetInPath<LuaFunction>("CNetPlayerInfoWnd.OnBtnScoreClick");
		}

		if (OnBtnReplayClick == null)
		{
			OnBtnReplayClick = LuaEnv.Instance.Global.GetInPath<LuaFunction>("CNetPlayerInfoWnd.OnBtnReplayClick");
		}

		if (OnScrollRect2Bottom == null)
		{
			OnScrollRect2Bottom = LuaEnv.Instance.Global.GetInPath<LuaFunction>("CNetPlayerInfoWnd.OnScrollRect2Bottom");
		}
	}

	void OnDestroy()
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

	public void UpdateRecentMatchReplayData(LuaTable info, bool bNeedRefill = true)
	{
		replayListDataList.Clear();
		// Lua arrays start at 1; each row is an array of 11 positional fields, read in the order
		// the data constructor takes them.
		for (int i = 1; i <= info.Length; i++)
		{
			LuaTable temp;
			info.Get(i, out temp);
			int replayIdx;
			temp.Get(1, out replayIdx);

			bool isWin;
			temp.Get(2, out isWin);
			string strName;
			temp.Get(3, out strName);
			string strDeputyTitle;
			temp.Get(4, out strDeputyTitle);
			string strPublish;
			temp.Get(5, out strPublish);
			string strRankInfo;
			temp.Get(6, out strRankInfo);
			string rewardIcon;
			temp.Get(7, out rewardIcon);
			string rewardInfo;
			temp.Get(8, out rewardInfo);
			string bkinfo;
			temp.Get(9, out bkinfo);
			bool hasReplayFile;
			temp.Get(10, out hasReplayFile);
			bool useMat;
			temp.Get(11, out useMat);

			replayListDataList.Add(new NetRecentRecord_ReplayItemTemplateData(replayIdx, isWin, strName, strDeputyTitle, strPublish, 
				strRankInfo, rewardIcon, rewardInfo, bkinfo, hasReplayFile, useMat));
		}

		// An empty table gives a count of 0, so the scroll rect is set to no cells; RefillCells
		// from index 0 runs only when bNeedRefill is true.
		if (replayListDataList.Count >= 0)
		{
			replayListScrollRect.totalCount = replayListDataList.Count;
			replayListScrollRect.RefreshCells();
			if (bNeedRefill)
			{
				replayListScrollRect.RefillCells(0, true);
			}
		}
	}
}
