/*
 * Defines the row type for the recent-record list and the cell component that shows one row.
 * NetRecentRecordMain fills its static list with NetRecentRecord_ReplayItemTemplateData objects.
 * UpdateData(idx) reads entry idx, fills child widgets found by path and remembers idx. The cell's
 * two buttons, wired in Awake, pass that remembered row's replay index to the Lua callbacks held
 * by NetRecentRecordMain.Inst.
 */
using System;
using UnityEngine.UI;
using XLua;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using BRASABEX;
using BRASABEX.UI;

/// <summary>
/// Holder for one row; the constructor sets the fields, and UpdateData and the click handlers read
/// them.
/// </summary>
public class NetRecentRecord_ReplayItemTemplateData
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
	public NetRecentRecord_ReplayItemTemplateData(int replayIdx, bool isWin, string matchName, string deputyTitle, string matchTime, 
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

public class NetRecentRecord_ReplayItemTemplate : MonoBehaviour
{
	/// <summary>
	/// Row index of the last successful UpdateData; it is 0 until then and does not change when the
	/// idx check fails.
	/// </summary>
	int m_Index;
	public int GetIndex()
	{
		return m_Index;
	}

	void Awake()
	{
		// Listeners are added once per cell: BtnCheck goes to the score callback and BtnReplay to
		// the replay callback.
		Button btn_Score = this.transform.Find("BtnCheck").gameObject.GetComponent<Button>();
		btn_Score.onClick.AddListener(OnBtnScoreClick);
		Button btn_Replay = this.transform.Find("BtnReplay").gameObject.GetComponent<Button>();
		btn_Replay.onClick.AddListener(OnBtnReplayClick);
	}

	void OnBtnScoreClick()
	{
		// Looks up the row by m_Index at click time, so it reports the row the cell last
		// displayed.
		NetRecentRecordMain.Inst.OnBtnScoreClick.Call(NetRecentRecordMain.replayListDataList[m_Index].m_ReplayIdx);
	}

	void OnBtnReplayClick()
	{
		NetRecentRecordMain.Inst.OnBtnReplayClick.Call(NetRecentRecordMain.replayListDataList[m_Index].m_ReplayIdx);
	}

	public void UpdateData(int idx)
	{
		// An idx past the end of the list, an empty list or a null entry leaves every widget and
		// m_Index as they were.
		if (NetRecentRecordMain.replayListDataList != null 
			&& NetRecentRecordMain.replayListDataList.Count > 0 && idx < NetRecentRecordMain.replayListDataList.Count)
		{
			NetRecentRecord_ReplayItemTemplateData tempData = NetRecentRecordMain.replayListDataList[idx];
			if (tempData != null)
			{
				GameObject winIcon = this.transform.Find("WinIcon").gameObject;
				GameObject loseIcon = this.transform.Find("LoseIcon").gameObject;
				Text tex_Name1 = this.transform.Find("Single_Title").GetComponent<Text>();
				Text tex_Time1 = this.transform.Find("Single_Title/Text_Time").GetComponent<Text>();

				Text tex_Name2 = this.transform.Find("Double_Title").GetComponent<Text>();
				Text tex_Name22 = this.transform.Find("Double_Title/Double_Title2").GetComponent<Text>();
				Text Time2 = this.transform.Find("Double_Title/Text_Time").GetComponent<Text>();

				Text tex_Rank = this.transform.Find("Text_Rank").GetComponent<Text>();

				Image img_Icon = this.transform.Find("Icon_Award/Icon").GetComponent<Image>();
				Image img_Mat = this.transform.Find("Icon_Award/Icon_mat").GetComponent<Image>();

				Text tex_Amount = this.transform.Find("Icon_Award/TextNum").GetComponent<Text>();
				Text tex_RewardDesc = this.transform.Find("Icon_Award/Text_Broke").GetComponent<Text>();

				Button btn_Replay = this.transform.Find("BtnReplay").GetComponent<Button>();
				Button btn_Replay_img = this.transform.Find("BtnReplay/Image").GetComponent<Button>();


				winIcon.SetActive(tempData.m_IsWin);
				loseIcon.SetActive(!tempData.m_IsWin);
				// A null or empty deputy title picks the single-line title; otherwise the two-line
				// layout shows name and deputy title, and each layout has its own time text.
				bool isOne = string.IsNullOrEmpty(tempData.m_DeputyTitle);
				
				tex_Name1.gameObject.SetActive(isOne);
				tex_Name2.gameObject.SetActive(!isOne);
				if (isOne)
				{
					tex_Name1.text = tempData.m_MatchName;
					tex_Time1.text = tempData.m_MatchTime;
				}
				else
				{
					tex_Name2.text = tempData.m_MatchName;
					tex_Name22.text = tempData.m_DeputyTitle;
					Time2.text = tempData.m_MatchTime;
				}

				
				tex_Rank.text = tempData.m_RankInfo;

				// m_UseMat picks which image is visible and how m_RewardIcon is loaded: as a UI
				// material on Icon_mat when true, as a sprite on Icon when false.
				img_Icon.gameObject.SetActive(!tempData.m_UseMat);
				img_Mat.gameObject.SetActive(tempData.m_UseMat);
				if (tempData.m_UseMat)
				{
					UIManager.Unity_UGUIImageLoadUIMaterial(img_Mat, tempData.m_RewardIcon);
				}
				else
				{
					UIManager.instance.LoadSprite(tempData.m_RewardIcon, img_Icon);
				}

				tex_Amount.text = tempData.m_RewardInfo;
				tex_RewardDesc.text = tempData.m_BKInfo;

				// The button and its Image child both follow m_hasReplayFile, so without a replay
				// file neither can be clicked.
				btn_Replay.interactable = tempData.m_hasReplayFile;
				btn_Replay_img.interactable = tempData.m_hasReplayFile;

				// Set only after every widget has been filled for this row.
				m_Index = idx;
			}
		}

	}
}
