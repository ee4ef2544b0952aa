/*
 * Owns the achievement window. It fetches the Lua callbacks the rows need, turns a Lua list of
 * achievement tables into achievementItemDataList, and tells the loop scroll view how many rows to
 * show. Rows built by AchievementWnd_AchievementItemTemplate read that static list and call the
 * static Lua functions. Both must therefore be filled by Awake and UpdateAchievementItemList
 * before rows are bound or clicked. OnDestroy disposes and nulls the functions, so a new window
 * must run Awake again to restore them. GetItemGameObject lets Lua reach a row's object by 1-based
 * position.
 */
using UnityEngine;
using System.Collections.Generic;
using BRASABEX.UI;
using XLua;
using UnityEngine.UI;
using UnityEngine.Video;
using BRASABEX.Engine;

[ReflectionUse]
public class AchievementWndMain : MonoBehaviour
{
    /// <summary>
    /// Static so every row template can call it without a reference to the window. It is set in
    /// Awake and released in OnDestroy.
    /// </summary>
    public static LuaFunction OnBtnClaimRewardClick;
    public static LuaFunction OnDiamondRewardClick;
    public static LuaFunction OnCoinRewardClick;
    public static LuaFunction OnItemRewardClick;

    public static LuaFunction GetMoneyAfterFormatStr;

    public LoopScrollRect DetailScrollListView;

    /// <summary>
    /// Disposing releases the references held to the Lua functions. Nulling them makes the checks
    /// here skip them if OnDestroy runs again.
    /// </summary>
    void OnDestroy()
    {
        if (OnBtnClaimRewardClick != null)
        {
            OnBtnClaimRewardClick.Dispose();
            OnBtnClaimRewardClick = null;
        }

        if (GetMoneyAfterFormatStr != null)
        {
            GetMoneyAfterFormatStr.Dispose();
            GetMoneyAfterFormatStr = null;
        }

        if (OnDiamondRewardClick != null)
        {
            OnDiamondRewardClick.Dispose();
            OnDiamondRewardClick = null;
        }
        if (OnCoinRewardClick != null)
        {
            OnCoinRewardClick.Dispose();
            OnCoinRewardClick = null;
        }
        if (OnItemRewardClick != null)
        {
            OnItemRewardClick.Dispose();
            OnItemRewardClick = null;
        }

    }

    public static AchievementWndMain Inst { get; private set; }
    /// <summary>
    /// Never replaced, only cleared and refilled, so row templates always read the latest entries.
    /// Being static, it outlives any one window.
    /// </summary>
    public static List<AchievementWnd_AchievementItemData> achievementItemDataList = new List<AchievementWnd_AchievementItemData>();

    void Awake()
    {
        Utilities.CheckMultipleInst(Inst);
        Inst = this;

        // Each global is read once here, so a later redefinition on the Lua side is not picked up
        // until the next Awake.
        OnBtnClaimRewardClick = XLua.LuaEnv.Instance.Global.Get<XLua.LuaFunction>("AchievementWnd_OnBtnClaimRewardClick");
        OnDiamondRewardClick = XLua.LuaEnv.Instance.Global.Get<XLua.LuaFunction>("AchievementWnd_OnDiamondRewardClick");
        OnCoinRewardClick = XLua.LuaEnv.Instance.Global.Get<XLua.LuaFunction>("AchievementWnd_OnCoinRewardClick");
        OnItemRewardClick = XLua.LuaEnv.Instance.Global.Get<XLua.LuaFunction>("AchievementWnd_OnItemRewardClick");

        GetMoneyAfterFormatStr = XLua.LuaEnv.Instance.Global.Get<XLua.LuaFunction>("GetMoneyAfterFormatStr");
    }


    public void UpdateAchievementItemList(LuaTable info, bool bNeedRefill = true, bool animate = true)
    {
        // Clearing first keeps entries from a previous call from mixing with the new ones.
        achievementItemDataList.Clear();
        // Lua arrays are 1-based, so entries 1..Length become list positions 0..Length-1. For
        // example, a table of 3 entries fills positions 0, 1 and 2.
        for (int i = 1; i <= info.Length; i++)
        {            
            LuaTable achievementData;
            // Each entry is read as a table whose fields are fetched by name into the locals
            // below.
            info.Get(i, out achievementData);

            int id;
            achievementData.Get("id", out id);
            string iconPath;
            achievementData.Get("iconPath", out iconPath);
            string name;
            achievementData.Get("name", out name);
            string desc;
            achievementData.Get("desc", out desc);
            int progressValue;
            achievementData.Get("progressValue", out progressValue);
            int needProgressValue;
            achievementData.Get("needProgressValue", out needProgressValue);
            int coinsReward;
            achievementData.Get("coinsReward", out coinsReward);
            int diamondReward;
            achievementData.Get("diamondReward", out diamondReward);
            string itemRewardIconPath;
            achievementData.Get("itemRewardIconPath", out itemRewardIconPath);
            int itemReward;
            achievementData.Get("itemReward", out itemReward);
            int itemID;
            achievementData.Get("itemID", out itemID);
           
            bool hasCompleted;
            achievementData.Get("hasCompleted", out hasCompleted);
            bool canClaimReward;
            achievementData.Get("canClaimReward", out canClaimReward);            
            
            achievementData.Dispose();
            AchievementWnd_AchievementItemData data = new AchievementWnd_AchievementItemData(id, iconPath, name, desc, progressValue, needProgressValue,
                coinsReward, diamondReward, itemRewardIconPath, itemReward,itemID, hasCompleted, canClaimReward);
            achievementItemDataList.Add(data);           
        }

        // The scroll view is refilled only when at least one entry was read; otherwise it is emptied.
        if (achievementItemDataList.Count > 0)
        {
            // totalCount is set before refreshing, so the view knows how many positions it may ask
            // rows to bind.
            DetailScrollListView.totalCount = achievementItemDataList.Count;
            DetailScrollListView.RefreshCells();
            if (bNeedRefill)
            {
                // Refilling rebuilds from item 0. With bNeedRefill false only RefreshCells runs,
                // and the existing cells stay where they are.
                DetailScrollListView.RefillCells(0, animate);
            }
        }
        else
        {
            DetailScrollListView.totalCount = 0;
            DetailScrollListView.RefreshCells();
        }
    }

    public GameObject GetItemGameObject(int idx)
    {
        if (DetailScrollListView == null)
        {
            Debugger.LogErrorFormat("DetailScrollListView in GetItemGameObject is null,{0}", idx);
            return null;
        }

        if (DetailScrollListView.content == null)
        {
            Debugger.LogErrorFormat("DetailScrollListView.content in GetItemGameObject is null,{0}", idx);
            return null;
        }

        // Empty content returns null without logging, unlike the other failures here.
        if (DetailScrollListView.content.childCount == 0)
        {
            return null;
        }

        // idx is 1-based to match Lua, so idx 1 maps to child 0 and idx equal to childCount maps
        // to the last child. It counts the content's current children, not entries of
        // achievementItemDataList.
        if (idx < 1 || idx > DetailScrollListView.content.childCount)
        {
            Debugger.LogErrorFormat("idx in GetItemGameObject is invalid,{0}", idx);
            return null;
        }

        Transform child = DetailScrollListView.content.GetChild(idx - 1);
        if (child == null)
        {
            Debugger.LogErrorFormat("child in GetItemGameObject is null,{0}", idx);
            return null;
        }

        return child.gameObject;
    }
}
