/*
 * Owns the spectator window's two recycled lists, friends and top players, and links them to Lua.
 * Awake publishes the instance as Inst and resolves five Lua callbacks from the CCommunityWnd
 * table; OnDestroy disposes them and clears Inst. Lua pushes fresh rows through the two Update
 * methods, which rebuild static lists that the row templates read by index and then resize and
 * redraw the scroll rects. The Refresh methods redraw without new data, and scrolling calls back
 * into Lua to ask for more rows.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;
using XLua;
using BRASABEX.UI;
using BRASABEX.Engine;
using BRASABEX.Engine.Common;

[ReflectionUse]
public class SpectatorWndMain : MonoBehaviour
{
    public static SpectatorWndMain Inst { get; private set; }

    public LoopScrollRect friendListScrollRect;
    public LoopScrollRect highEndPlayerListScrollRect;

    public LuaFunction OnBtnWatchHighEndPlayerClick;
    public LuaFunction OnBtnWatchFriendClick;
    public LuaFunction OnFriendScrollRect2Bottom;
    public LuaFunction OnHighEndPlayerScrollRect2Bottom;
    public LuaFunction OnBtnCharmTipClick;
    /// <summary>
    /// Static so every row template can index it without a reference to this window.
    /// UpdateHighEndPlayerListData clears and refills it, and it outlives any one window instance.
    /// </summary>
    public static List<SpectatorWnd_HighEndPlayerItemTemplateData> highEndPlayerListData = new List<SpectatorWnd_HighEndPlayerItemTemplateData>();

    public static List<SpectatorWnd_FriendItemTemplateData> friendListData = new List<SpectatorWnd_FriendItemTemplateData>();

    /// <summary>
    /// Calls Lua on every scroll change while the normalized position is below 1, not once at the
    /// end, so Lua may be asked for more rows many times during one drag.
    /// </summary>
    public void OnFriendScrollViewValueChanged()
    {
        if (friendListScrollRect.verticalNormalizedPosition < 1)
        {
            OnFriendScrollRect2Bottom.Call();
        }
    }
    public void OnHighEndPlayerScrollViewValueChanged()
    {
        if (highEndPlayerListScrollRect.verticalNormalizedPosition < 1)
        {
            OnHighEndPlayerScrollRect2Bottom.Call();
        }
    }
    void Awake()
    {
        Utilities.CheckMultipleInst(Inst);

        Inst = this;

        // Callbacks already assigned in the inspector are kept; only empty ones are looked up by
        // path in the Lua globals.
        if (OnBtnWatchHighEndPlayerClick == null)
        {
            OnBtnWatchHighEndPlayerClick = XLua.LuaEnv.Instance.Global.GetInPath<LuaFunction>("CCommunityWnd.OnBtnWatchHighEndPlayerClick");
        }

        if (OnBtnWatchFriendClick == null)
        {
            OnBtnWatchFriendClick = XLua.LuaEnv.Instance.Global.GetInPath<LuaFunction>("CCommunityWnd.OnBtnWatchFriendClick");
        }

        if (OnFriendScrollRect2Bottom == null)
        {
            OnFriendScrollRect2Bottom = XLua.LuaEnv.Instance.Global.GetInPath<LuaFunction>("CCommunityWnd.OnFriendScrollRect2Bottom");
        }

        if (OnHighEndPlayerScrollRect2Bottom == null)
        {
            OnHighEndPlayerScrollRect2Bottom = XLua.LuaEnv.Instance.Global.GetInPath<LuaFunction>("CCommunityWnd.OnHighEndPlayerScrollRect2Bottom");
        }
        if (OnBtnCharmTipClick == null)
        {
            OnBtnCharmTipClick = XLua.LuaEnv.Instance.Global.GetInPath<LuaFunction>("CCommunityWnd.OnBtnCharmTipClick");
        }
    }

    void OnDestroy()
    {
        // Each Lua function handle is disposed to release its reference into the Lua state, then
        // cleared so the destroyed window keeps no disposed handle.
        if (OnBtnWatchHighEndPlayerClick != null)
        {
            OnBtnWatchHighEndPlayerClick.Dispose();
            OnBtnWatchHighEndPlayerClick = null;
        }

        if (OnBtnWatchFriendClick != null)
        {
            OnBtnWatchFriendClick.Dispose();
            OnBtnWatchFriendClick = null;
        }
        if (OnFriendScrollRect2Bottom != null)
        {
            OnFriendScrollRect2Bottom.Dispose();
            OnFriendScrollRect2Bottom = null;
        }
        if (OnHighEndPlayerScrollRect2Bottom != null)
        {
            OnHighEndPlayerScrollRect2Bottom.Dispose();
            OnHighEndPlayerScrollRect2Bottom = null;
        }
        if (OnBtnCharmTipClick != null)
        {
            OnBtnCharmTipClick.Dispose();
            OnBtnCharmTipClick = null;
        }
        // Clearing Inst lets a new window take the slot; row click handlers reach the Lua
        // callbacks only through it.
        Inst = null;
    }

    public void UpdateFriendListData(XLua.LuaTable info, bool bNeedRefill = true, bool animate = true)
    {
        // The old rows are dropped first, so a call with an empty table leaves the list empty and
        // totalCount at zero.
        friendListData.Clear();

        // Lua arrays count from 1, so entries 1 through info.Length are read. Every field is read
        // as a string, and gender and play mode stay strings here.
        for (int i = 1; i <= info.Length; i++)
        {
            XLua.LuaTable data;
            info.Get(i, out data);
            string PlayerId;
            data.Get("PlayerId", out PlayerId);
            string PlayerName;
            data.Get("PlayerName", out PlayerName);
            string Grade;
            data.Get("Grade", out Grade);
            string FullPathHeadImage;
            data.Get("FullPathHeadImage", out FullPathHeadImage);
            string HeadImageUrl;
            data.Get("HeadImageUrl", out HeadImageUrl);
            string Gender;
            data.Get("Gender", out Gender);
            string CharmNum;
            data.Get("CharmNum", out CharmNum);
            string WatchNum;
            data.Get("WatchNum", out WatchNum);
            string PlayMode;
            data.Get("PlayMode", out PlayMode);
            string PlayId;
            data.Get("PlayId", out PlayId);
            // The argument order must match the constructor: the friend data takes PlayId last,
            // while the top-player data in UpdateHighEndPlayerListData takes it first.
            friendListData.Add(new SpectatorWnd_FriendItemTemplateData(PlayerId, PlayerName, Grade, FullPathHeadImage, HeadImageUrl, Gender, CharmNum, WatchNum, PlayMode, PlayId));
        }

        if (friendListData.Count >= 0)
        {
            // totalCount is set before redrawing so visible cells are rebound to the new rows.
            // RefillCells from index 0 then rebuilds the list from its start, with or without
            // animation, and is skipped when bNeedRefill is false.
            friendListScrollRect.totalCount = friendListData.Count;
            friendListScrollRect.RefreshCells();

            if (bNeedRefill)
            {
                friendListScrollRect.RefillCells(0, animate);
            }
        }
    }
    public void RefreshFriendListData()
    {
        // Skips missing or inactive scroll rects, so Lua can call this while the window is hidden.
        // It redraws the visible cells from the current static list without changing the count.
        if (friendListScrollRect != null&& friendListScrollRect.gameObject.activeInHierarchy)
        {
            friendListScrollRect.RefreshCells();
        }
    }

    public void UpdateHighEndPlayerListData(XLua.LuaTable info, bool bNeedRefill = true, bool animate = true)
    {
        highEndPlayerListData.Clear();

        for (int i = 1; i <= info.Length; i++)
        {
            XLua.LuaTable data;
            info.Get(i, out data);
            string PlayId;
            data.Get("PlayId", out PlayId);
            string PlayerId;
            data.Get("PlayerId", out PlayerId);
            string PlayerName;
            data.Get("PlayerName", out PlayerName);
            string Grade;
            data.Get("Grade", out Grade);
            string FullPathHeadImage;
            data.Get("FullPathHeadImage", out FullPathHeadImage);
            string HeadImageUrl;
            data.Get("HeadImageUrl", out HeadImageUrl);
            string Gender;
            data.Get("Gender", out Gender);
            string CharmNum;
            data.Get("CharmNum", out CharmNum);
            string WatchNum;
            data.Get("WatchNum", out WatchNum);
            string PlayMode;
            data.Get("PlayMode", out PlayMode);
            highEndPlayerListData.Add(new SpectatorWnd_HighEndPlayerItemTemplateData(PlayId, PlayerId, PlayerName, Grade, FullPathHeadImage, HeadImageUrl, Gender, CharmNum, WatchNum, PlayMode));
        }

        if (highEndPlayerListData.Count >= 0)
        {
            highEndPlayerListScrollRect.totalCount = highEndPlayerListData.Count;
            highEndPlayerListScrollRect.RefreshCells();

            if (bNeedRefill)
            {
                highEndPlayerListScrollRect.RefillCells(0, animate);
            }
        }
    }
    public void RefreshHighEndPlayerListData()
    {
        if (highEndPlayerListScrollRect != null && highEndPlayerListScrollRect.gameObject.activeInHierarchy)
        {
            highEndPlayerListScrollRect.RefreshCells();
        }
    }
}
