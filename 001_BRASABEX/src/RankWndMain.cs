/*
 * Bridges the Lua rank manager table g_ClientRankMgr to a looping scroll list of leaderboard rows.
 * Awake registers this component as Inst and fetches the manager table and its functions, skipping
 * those already assigned. It also fetches the static UpdateHeadMedalById from
 * g_ClientPlayerInfoMgr. UpdateRankDetailData turns a Lua table into the static rankDataList,
 * disposes that table and resizes the scroll rect. Its RankWnd_RankTemplate cells read rows by
 * index and call the Lua functions with clientRankMgr as first argument. OnDestroy disposes and
 * clears the manager table and its click, friend, coin and medal functions.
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
public class RankWndMain : MonoBehaviour {

	public static RankWndMain Inst { get; private set; }
	public LoopScrollRect rankScrollRect;
	/// <summary>
	/// Static, so rank cells read it by index without a reference; entry i comes from Lua row i+1.
	/// </summary>
	public static List<RankWnd_RankTemplateData> rankDataList = new List<RankWnd_RankTemplateData>();

	public LuaFunction OnHeadClick;

	public LuaFunction OnAddFriend;

	/// <summary>
	/// Passed as the first argument of each manager function call here and in the rank cells, ahead
	/// of the real arguments.
	/// </summary>
	public LuaTable clientRankMgr;

	public LuaFunction UpdateCoinStatus;

	public LuaFunction OnRankListBtnCoinClick;

	public LuaFunction OnScrollRect2Bottom;

	public LuaFunction IsFriend;

	public void OnScrollBarValueChanged()
	{
		// Checked on every value change, so the Lua callback can fire repeatedly while the
		// position stays at 1 or above.
		if (rankScrollRect.verticalNormalizedPosition >= 1)
		{
			OnScrollRect2Bottom.Call(clientRankMgr);
		}
	}

	void Awake() {

		Utilities.CheckMultipleInst(Inst);
		Inst = this;

		if (OnHeadClick == null)
		{
			OnHeadClick = LuaEnv.Instance.Global.GetInPath<LuaFunction>("g_ClientRankMgr.OnHeadClick");
		}
		
		if (OnAddFriend == null)
		{
			OnAddFriend = LuaEnv.Instance.Global.GetInPath<LuaFunction>("g_ClientRankMgr.AddFriend");	
		}

		if (UpdateCoinStatus == null)
		{
			UpdateCoinStatus = LuaEnv.Instance.Global.GetInPath<LuaFunction>("g_ClientRankMgr.UpdateCoinStatus");			
		}

		if (OnRankListBtnCoinClick == null)
		{
			OnRankListBtnCoinClick = LuaEnv.Instance.Global.GetInPath<LuaFunction>("g_ClientRankMgr.OnRankListBtnCoinClick");
		}

		if (IsFriend == null)
		{
			IsFriend = LuaEnv.Instance.Global.GetInPath<LuaFunction>("g_ClientRankMgr.IsFriend");
		}

		if (clientRankMgr == null)
		{
			clientRankMgr = LuaEnv.Instance.Global.Get<LuaTable>("g_ClientRankMgr");
		}

		if (OnScrollRect2Bottom == null)
		{
			OnScrollRect2Bottom = LuaEnv.Instance.Global.GetInPath<LuaFunction>("g_ClientRankMgr.OnScrollRect2Bottom");
		}

		// Unlike the fields above, fetched on every Awake even if already set; being static, one
		// reference is shared by all instances.
		UpdateHeadMedalById = LuaEnv.Instance.Global.GetInPath<LuaFunction>("g_ClientPlayerInfoMgr.UpdateHeadMedalById");
	}

	void OnDestroy()
	{
		if (OnHeadClick != null)
		{
			OnHeadClick.Dispose();
			OnHeadClick = null;
		}

		if (OnAddFriend != null)
		{
			OnAddFriend.Dispose();
			OnAddFriend = null;
		}

		if (UpdateCoinStatus != null)
		{
			UpdateCoinStatus.Dispose();
			UpdateCoinStatus = null;
		}

		if (OnRankListBtnCoinClick != null)
		{
			OnRankListBtnCoinClick.Dispose();
			OnRankListBtnCoinClick = null;
		}

		if (IsFriend != null)
		{
			IsFriend.Dispose();
			IsFriend = null;
		}

		if (clientRankMgr != null)
		{
			clientRankMgr.Dispose();
			clientRankMgr = null;
		}

		if (UpdateHeadMedalById != null)
		{
			UpdateHeadMedalById.Dispose();
			UpdateHeadMedalById = null;
		}

	}

	/// <summary>
	/// rankId and RankType come from the caller and are copied into every row; each Lua row is read
	/// by position.
	/// </summary>
	public void UpdateRankDetailData(int rankId, int RankType, LuaTable info, bool bNeedRefill = true, bool animate = true) {
		rankDataList.Clear();
		// Lua arrays start at 1; positions 1 to 3 and 5 to 15 are read, and position 4 is skipped.
		for (int i = 1; i <= info.Length; i++) {
			LuaTable temp;
			info.Get(i, out temp);
			int iRank;
			temp.Get(1, out iRank);
			string iCharId;
			temp.Get(2, out iCharId);
			string sName;
			temp.Get(3, out sName);
			string iGrade;
			temp.Get(5, out iGrade);
			int imedalid;
			temp.Get(6, out imedalid);
			string sIcon;
			temp.Get(7, out sIcon);
			bool bIsFriend;
			temp.Get(8, out bIsFriend);
			bool bIsOnline;
			temp.Get(9, out bIsOnline);
			string strIconUrl;
			temp.Get(10, out strIconUrl);
			int iVIPLev = 0;
			temp.Get(11, out iVIPLev);
			int iVIPHide = 0;
			temp.Get(12, out iVIPHide);
			int inviteid;
			temp.Get(13, out inviteid);
			bool bIsMe;
			temp.Get(14, out bIsMe);
			string strFBID;
			temp.Get(15, out strFBID);
			rankDataList.Add(new RankWnd_RankTemplateData(rankId, RankType, iRank, iCharId, sName, iGrade, strIconUrl, imedalid, sIcon, bIsOnline, bIsFriend, 
				bIsMe, iVIPLev, iVIPHide, inviteid, strFBID));
		}

		// The table is disposed here, so callers must not use info after this call.
		info.Dispose(true);

		// An empty table gives a count of 0, so the scroll rect is set to no cells; RefillCells
		// from index 0 runs only when bNeedRefill is true.
		if (rankDataList.Count >= 0) {
			rankScrollRect.totalCount = rankDataList.Count;
			rankScrollRect.RefreshCells();
			if (bNeedRefill) {
				rankScrollRect.RefillCells(0, animate);
			}
		}
	}

	/// <summary>
	/// Redraws existing cells without changing the cell count, and only when the scroll rect exists
	/// and is active in the hierarchy.
	/// </summary>
	public void RefreshCellsData() {
		if (rankScrollRect != null && rankScrollRect.gameObject.activeInHierarchy) {
			rankScrollRect.RefreshCells();
		}
	}

	public static LuaFunction UpdateHeadMedalById;
}
