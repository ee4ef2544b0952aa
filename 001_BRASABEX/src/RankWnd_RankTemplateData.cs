/*
 * Holds one leaderboard row, and the constructor copies each argument into a field. The argument
 * order differs from the field order: imgUrl comes right after PlayerHeadImage but fills
 * m_PlayerHeadImageUrl, and PlayerGrade fills m_Grade.
 */
using UnityEngine;
using BRASABEX.Engine.Common;

public class RankWnd_RankTemplateData
{
	public int m_RankId;
	public int m_RankType; //排行榜类型 1-捕鱼金币 2-炮巢 3-VIP
	public int m_Rank;	//Rank starts from 1
	public string m_PlayerId;	//玩家id
	public string m_PlayerName;
	public string m_PlayerHeadImage;
	public int m_Grade; // Grade
	/// <summary>
	/// The score is kept as text, so callers format it before building the row.
	/// </summary>
	public string m_RankValue;
	public bool m_isOnline;
	public bool m_isFriend;
	public string m_PlayerHeadImageUrl;
	public bool m_IsMe;
	public int m_medalid;
	public int m_VipLevel;
	public int m_VipHideFlag; //0-成就达人 1-隐藏vip标志
    public string m_FBID;

	public RankWnd_RankTemplateData(int rankId, int rankType, int Rank,  string PlayerId, string PlayerName, string PlayerHeadImage, string imgUrl, int PlayerGrade, string RankValue, 
		bool isOnline, bool isFriend, bool isMe, int medalid, int VipLevel, int VipHideFlag, string FBID)
	{
		m_RankId = rankId;
		m_RankType = rankType;
		m_Rank = Rank;
		m_PlayerId = PlayerId;
		m_PlayerName = PlayerName;
		m_PlayerHeadImage = PlayerHeadImage;
		m_Grade = PlayerGrade;
		m_RankValue = RankValue;
		m_isOnline = isOnline;
		m_isFriend = isFriend;
		m_PlayerHeadImageUrl = imgUrl;
		m_IsMe = isMe;
		m_medalid = medalid;
		m_VipLevel = VipLevel;
		m_VipHideFlag = VipHideFlag;
		m_FBID = FBID;
	}
}
