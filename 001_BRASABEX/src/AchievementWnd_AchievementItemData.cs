/*
 * Holds one achievement row as read from the Lua side, so the list item can render it without
 * calling back into Lua.
 */
using UnityEngine;
using BRASABEX.UI;
using XLua;
using UnityEngine.UI;
using UnityEngine.Video;
using BRASABEX.Engine;

/// <summary>
/// AchievementWndMain builds one instance per Lua table entry, and the item template reads it in
/// UpdateData. The two bool flags decide whether a row shows progress, a claim button or the
/// claimed marker.
/// </summary>
public class AchievementWnd_AchievementItemData {

    public int m_Id;
    public string m_IconPath;
    public string m_Name;
    public string m_Desc;
    public int m_ProgressValue;
    public int m_NeedProgressValue;
    public int m_CoinsReward;
    public int m_DiamondReward;
    public string m_ItemRewardIconPath;
    public int m_ItemReward;
    public int m_ItemID;
    public bool m_HasCompleted;
    public bool m_CanClaimReward;

    
    /// <summary>
    /// Copies the arguments as given with no checks, so a zero needProgressValue or null strings
    /// reach the template unchanged.
    /// </summary>
    public AchievementWnd_AchievementItemData(int id, string iconPath, string name, string desc, int progressValue, int needProgressValue,
        int coinsReward, int diamondReward, string itemRewardIconPath, int itemReward, int itemID, bool hasCompleted, bool canClaimReward) {
        m_Id = id;
        m_IconPath = iconPath;
        m_Name = name;
        m_Desc = desc;
        m_ProgressValue = progressValue;
        m_NeedProgressValue = needProgressValue;
        m_CoinsReward = coinsReward;
        m_DiamondReward = diamondReward;
        m_ItemRewardIconPath = itemRewardIconPath;
        m_ItemReward = itemReward;
        m_ItemID = itemID;
        m_HasCompleted = hasCompleted;
        m_CanClaimReward = canClaimReward;
    }
    
}
