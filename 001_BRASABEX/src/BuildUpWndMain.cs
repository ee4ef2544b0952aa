/*
 * Turns a Lua array of level records into the static list that BuildUpWnd_BuildUpItemTemplate rows
 * read. It then sizes the looping scroll view and moves it near the current level. The move is not
 * done right after RefreshCells; it is deferred to the scroll view's onFirstLateUpdateCb.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using XLua;
using BRASABEX.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.Timeline;

[ReflectionUse]
public class BuildUpWndMain : MonoBehaviour
{
    public static BuildUpWndMain Inst { get; private set; }
    /// <summary>
    /// Static, so every row template reads the same data. It is rebuilt in full on each update.
    /// </summary>
    public static List<BuildUpWnd_BuildUpItemData> BuildUpItemDataList = new List<BuildUpWnd_BuildUpItemData>();
    public LoopScrollRect DetailScrollListView;

    private void OnDestory()
    {
    }

    void Awake()
    {
        Utilities.CheckMultipleInst(Inst);
        Inst = this;
    }

    public void UpdateBuildUpItemList(LuaTable info, int itemIdx)
    {
        // Lua arrays are 1-based, so the loop runs 1..Length. An empty table leaves the list
        // empty, and the scroll view is not touched.
        BuildUpItemDataList.Clear();
        for (int i = 1; i <= info.Length; i++)
        {
            LuaTable itemInfo;
            info.Get(i, out itemInfo);

            int id;
            itemInfo.Get("id", out id);
            int maxCount;
            itemInfo.Get("maxCount", out maxCount);
            int status;
            itemInfo.Get("status", out status);
            string title;
            itemInfo.Get("title", out title);
            string level;
            itemInfo.Get("level", out level);
            string iconPath;
            itemInfo.Get("iconPath", out iconPath);

            BuildUpItemDataList.Add(new BuildUpWnd_BuildUpItemData(id, maxCount, status, title, level, iconPath));
        }

        if (BuildUpItemDataList.Count > 0)
        {
            DetailScrollListView.totalCount = BuildUpItemDataList.Count;
            DetailScrollListView.RefreshCells();

            // A fresh UnityEvent replaces any listener left from an earlier update, so only the
            // latest itemIdx is applied.
            DetailScrollListView.onFirstLateUpdateCb = new UnityEvent();
            DetailScrollListView.onFirstLateUpdateCb.AddListener(delegate 
            {
                // Starts the refill three rows before the current level, clamped to 0..8. itemIdx
                // 5 gives 2 and a -229 shift; itemIdx 12 gives 8 and a -134 shift; itemIdx 1 gives
                // 0 and no shift.
                int startIdx = Mathf.Clamp(itemIdx - 3, 0, 8);
                DetailScrollListView.RefillCells(startIdx);
                if (itemIdx >= 3 && itemIdx <= 10)
                {
                    DetailScrollListView.ChangeContentAnchoredPosition(new Vector2(-229, 0), Vector2.zero);
                }
                else if (itemIdx > 10)
                {
                    DetailScrollListView.ChangeContentAnchoredPosition(new Vector2(-134, 0), Vector2.zero);
                }
            });
        }
    }
}
