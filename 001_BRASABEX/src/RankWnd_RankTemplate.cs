/*
 * Shows one leaderboard row from RankWndMain.rankDataList and sends the row's button clicks to
 * Lua. Awake wires the head, head background, add and coin buttons, fetches the shared
 * localization function and caches the ScrollID component. UpdateData(idx) fills every child
 * widget for entry idx, choosing head image source, rank badge, rank-type icon, background and
 * buttons from the row's fields. It then stores idx so click handlers can look up the player id.
 * Medal, VIP and FB badges are drawn by delegates on GameFriendWndMain.Inst.notifyHandler when
 * set.
 */
using System;
using UnityEngine.UI;
using XLua;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using BRASABEX;
using BRASABEX.Engine;
using BRASABEX.UI;

public class RankWnd_RankTemplate : MonoBehaviour {
	int m_Index;
	/// <summary>
	/// Static, so all cells share one reference, reassigned whenever a cell wakes; a
	/// NullReferenceException during lookup is caught and leaves the previous value.
	/// </summary>
	private static LuaFunction GetLocalizeDesignData = null;
	ScrollID m_ID;

	public int GetIndex() {
		return m_Index;
	}

	void Awake() {
		Button BtnHead = this.transform.Find("Img_Head").gameObject.GetComponent<Button>();
		BtnHead.onClick.AddListener(OnBtnHeadClick);

		Button BtnHeadBg = this.transform.Find("Img_HeadBg").gameObject.GetComponent<Button>();
		BtnHeadBg.onClick.AddListener(OnBtnHeadClick);

		Button BtnAdd = this.transform.Find("Btn/BtnAdd").gameObject.GetComponent<Button>();
		BtnAdd.onClick.AddListener(OnBtnAddClick);

		Button BtnCoins = this.transform.Find("Btn/BtnCoin").gameObject.GetComponent<Button>();
		BtnCoins.onClick.AddListener(OnCoinsClick);
		
		try {
			GetLocalizeDesignData = LuaEnv.Instance.Global.Get<LuaFunction>("g_GetLocalizeDesignData");
		}
		catch(NullReferenceException) {}

		m_ID = this.GetComponent<ScrollID>();
	}

	void OnBtnHeadClick() {
		// Uses the row from the last successful UpdateData, passing its player id after
		// clientRankMgr.
		RankWndMain.Inst.OnHeadClick.Call(RankWndMain.Inst.clientRankMgr, RankWndMain.rankDataList[m_Index].m_PlayerId);
	}

	void OnBtnAddClick() {

		RankWndMain.Inst.OnAddFriend.Call(RankWndMain.Inst.clientRankMgr, RankWndMain.rankDataList[m_Index].m_PlayerId, RankWndMain.rankDataList[m_Index].m_PlayerName);
	}

	void OnCoinsClick() {
		// Also passes the coin button object, the same object UpdateCoinStatus receives in
		// UpdateData.
		RankWndMain.Inst.OnRankListBtnCoinClick.Call(RankWndMain.Inst.clientRankMgr, RankWndMain.rankDataList[m_Index].m_PlayerId, this.transform.Find("Btn/BtnCoin").gameObject);
	}

	void UpdateHeadMedalById(GameObject go, int id)
	{
		// Each badge helper does nothing when the notify handler or its matching delegate is null.
		if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.UpdateHeadMedalById != null)
		{
			GameFriendWndMain.Inst.notifyHandler.UpdateHeadMedalById(go, id);
		}
	}

	void UpdateVipLevelById(GameObject go, int id, int VipHideFlag)
	{
		if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.UpdateVipLevelById != null)
		{
			GameFriendWndMain.Inst.notifyHandler.UpdateVipLevelById(go, id, VipHideFlag);
		}
	}

	void UpdateFBIconById(GameObject go, string id)
	{
		if (GameFriendWndMain.Inst.notifyHandler != null && GameFriendWndMain.Inst.notifyHandler.UpdateFBIconById != null)
		{
			GameFriendWndMain.Inst.notifyHandler.UpdateFBIconById(go, id);
		}
	}

	public void UpdateData(int idx) {
		if (RankWndMain.rankDataList != null && RankWndMain.rankDataList.Count > 0 && idx < RankWndMain.rankDataList.Count) {
			if (RankWndMain.rankDataList[idx] != null) {

				// Set before any widget is filled, while m_Index is set only at the end.
				m_ID.id = idx;

				// 头像
				GameObject go_HeadIcon = this.transform.Find("Img_Head").gameObject;
				Image img_HeadIcon = go_HeadIcon.GetComponent<Image>();

				string strNativeFBPic = RankWndMain.rankDataList[idx].m_PlayerHeadImage;

				{
					go_HeadIcon.SetActive(true);

					// With no URL, any web texture is released and strNativeFBPic is shown as a UI
					// material, or the head is hidden if that is empty too; with a URL, the head
					// is hidden and the web loader gets the URL plus strNativeFBPic.
					if (string.IsNullOrEmpty(RankWndMain.rankDataList[idx].m_PlayerHeadImageUrl)) {
						UIManager.DestroyWebTexture_New(img_HeadIcon);

						if (!string.IsNullOrEmpty(strNativeFBPic)) {
							go_HeadIcon.SetActive(true);
							UIManager.Unity_UGUIImageLoadUIMaterial(img_HeadIcon, strNativeFBPic);
						} else {
							UIManager.Unity_UGUIImageUnloadUIMaterial(img_HeadIcon);

							go_HeadIcon.SetActive(false);
						}
					} else {
						go_HeadIcon.SetActive(false);
						UIManager.LoadWebTextureByURL_New(img_HeadIcon, RankWndMain.rankDataList[idx].m_PlayerHeadImageUrl, strNativeFBPic);
					}
				}

				// 勋章
				GameObject go_XunZhangIcon = this.transform.Find("Img_Head/Xunzhang").gameObject;
				UpdateHeadMedalById(go_XunZhangIcon, RankWndMain.rankDataList[idx].m_medalid);

				// VIP头标
				GameObject go_VipImage = this.transform.Find("Img_Head/VIP").gameObject;
				UpdateVipLevelById(go_VipImage, RankWndMain.rankDataList[idx].m_VipLevel, RankWndMain.rankDataList[idx].m_VipHideFlag);

				// FB头标
				GameObject go_FbImage = this.transform.Find("Img_Head/FB").gameObject;
				UpdateFBIconById(go_FbImage, RankWndMain.rankDataList[idx].m_FBID);

				// 昵称
				Text txt_Name = this.transform.Find("Text_Name").gameObject.GetComponent<Text>();
				txt_Name.text = RankWndMain.rankDataList[idx].m_PlayerName;

				// 等级
				Text txt_Lev = this.transform.Find("TxtLev").gameObject.GetComponent<Text>();
				string strAppLanguage = CAppClient.Inst.GetLocalData().Language;
				// The level prefix comes from Lua for the app language; its first return value is
				// cast to string and the grade appended, so prefix P with grade 12 gives P12.
				object[] objs = GetLocalizeDesignData.Call("LanguageText", strAppLanguage, "PLAYER_INFO_LV_1");
				string strLv = (string)objs[0];
				txt_Lev.text = strLv + RankWndMain.rankDataList[idx].m_Grade;

				// 排行值
				Text txt_Value = this.transform.Find("RankValue").gameObject.GetComponent<Text>();
				txt_Value.text = RankWndMain.rankDataList[idx].m_RankValue;

				// 排名
				GameObject go_No1 = this.transform.Find("rankNo/No1").gameObject;
				GameObject go_No2 = this.transform.Find("rankNo/No2").gameObject;
				GameObject go_No3 = this.transform.Find("rankNo/No3").gameObject;
				GameObject go_TxtNo = this.transform.Find("rankNo/TxtNo").gameObject;
				Text txt_RankNo = go_TxtNo.GetComponent<Text>();

				// All rank badges are hidden first, so a reused cell shows only the one chosen
				// below.
				go_No1.SetActive(false);
				go_No2.SetActive(false);
				go_No3.SetActive(false);
				go_TxtNo.gameObject.SetActive(false);

				int iRank = RankWndMain.rankDataList[idx].m_Rank;
				// Ranks 1 to 3 get a badge; any other value, including 0 or negatives, shows as
				// text, so rank 7 gives "7".
				switch (iRank) {
					case 1:
						go_No1.SetActive(true);
						break;
					case 2:
						go_No2.SetActive(true);
						break;
					case 3:
						go_No3.SetActive(true);
						break;
					default:
						go_TxtNo.gameObject.SetActive(true);
						txt_RankNo.text = "" + iRank;
						break;
				}

				// 排行类型
				GameObject go_Exp = this.transform.Find("rankType/Exp").gameObject;
				GameObject go_ZanIcon = this.transform.Find("rankType/Zan").gameObject;
				GameObject go_MeiLiIcon = this.transform.Find("rankType/Meili").gameObject;
				GameObject go_HonorIcon = this.transform.Find("rankType/Honor").gameObject;
				GameObject go_Coin = this.transform.Find("rankType/Coin").gameObject;
				GameObject go_HuanyingIcon = this.transform.Find("rankType/Huanying").gameObject;

				// All type icons are hidden first, so a reused cell keeps none from its previous
				// row.
				go_Exp.SetActive(false);
				go_ZanIcon.SetActive(false);
				go_MeiLiIcon.SetActive(false);
				go_HonorIcon.SetActive(false);
				go_Coin.SetActive(false);
				go_HuanyingIcon.SetActive(false);

				int iRankType = RankWndMain.rankDataList[idx].m_RankType;
				// Type 1 shows Honor, 2 Exp, 3 Coin, 4 Zan, 5 Meili, 6 Huanying; any other value
				// leaves all six hidden.
				switch (iRankType) {
					case 1:
						go_HonorIcon.SetActive(true);
						break;
					case 2:
						go_Exp.SetActive(true);
						break;
					case 3:
						go_Coin.SetActive(true);
						break;
					case 4:
						go_ZanIcon.SetActive(true);
						break;
					case 5:
						go_MeiLiIcon.SetActive(true);
						break;
					case 6:
						go_HuanyingIcon.SetActive(true);
						break;
				}

				// 背景
				GameObject go_Bg1 = this.transform.Find("Bg/Normal").gameObject;
				GameObject go_Bg2 = this.transform.Find("Bg/Disable").gameObject;

				go_Bg1.SetActive(false);
				go_Bg2.SetActive(false);

				bool bIsActive = RankWndMain.rankDataList[idx].m_isOnline;
				// Online rows use the Normal background, offline rows the Disable one.
				if (bIsActive) {
					go_Bg1.SetActive(true);
				} else {
					go_Bg2.SetActive(true);
				}

				// 添加好友和 次数
				bool bIsFriend = RankWndMain.rankDataList[idx].m_isFriend;
				int iRankId = RankWndMain.rankDataList[idx].m_RankId; // -1:邀请次数
				GameObject go_Add = this.transform.Find("Btn/BtnAdd").gameObject;
				GameObject go_BtnCoin = this.transform.Find("Btn/BtnCoin").gameObject;
				Text tex_Coin = this.transform.Find("Btn/BtnCoin/Label").gameObject.GetComponent<Text>();
				// Both buttons start hidden and the coin label starts at "0", so only the branch
				// below decides what shows.
				go_Add.SetActive(false);
				go_BtnCoin.SetActive(false);
				tex_Coin.text = "0";

				Button btn = this.transform.Find("Img_Head").gameObject.GetComponent<Button>();
				GameObject go_Hl = this.transform.Find("Hilight").gameObject;
				// Other players get a clickable head and no highlight; the own row has a disabled,
				// highlighted head and neither button.
				if (!RankWndMain.rankDataList[idx].m_IsMe) {
					btn.interactable = true;
					go_Hl.SetActive(false);

					string strPlayerId = RankWndMain.rankDataList[idx].m_PlayerId;
					// With rank id -1 the coin button is shown, labelled with the player id, and
					// Lua updates its status; the add button stays hidden.
					if (iRankId == -1) {
						go_BtnCoin.SetActive(true);
						tex_Coin.text = "" + strPlayerId;
						RankWndMain.Inst.UpdateCoinStatus.Call(RankWndMain.Inst.clientRankMgr, strPlayerId, go_BtnCoin);
						go_Add.GetComponent<UGUIButtonWithCD>().SetState(UGUIButtonWithCD.ButtonWithCDColorState.NOLLL);
					} else {
						go_Add.SetActive(true);
						// The add button is interactable only when IsFriend returns false; then
						// its UGUIButtonWithCD, if present, is set to NOLLL.
						bool bHasAddFriend = go_Add.GetComponent<Button>().interactable = !RankWndMain.Inst.IsFriend.Func<LuaTable, string, bool>(RankWndMain.Inst.clientRankMgr, strPlayerId);
						if (bHasAddFriend) {
							if (go_Add.GetComponent<UGUIButtonWithCD>() != null) {
								go_Add.GetComponent<UGUIButtonWithCD>().SetState(UGUIButtonWithCD.ButtonWithCDColorState.NOLLL);
							}
						}
					}
				} else {
					btn.interactable = false;
					go_Hl.SetActive(true);
				}

				// Stored only when the row passed the checks, so click handlers otherwise keep the
				// previous row.
				m_Index = idx;
			}
		}
	}
}
