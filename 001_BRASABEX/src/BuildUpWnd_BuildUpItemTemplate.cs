/*
 * Fills one row of the build-up level list from the shared static list that BuildUpWndMain
 * rebuilds from Lua. The scroll view calls UpdateData with a zero-based row index. The row then
 * shows that entry's title, level text and medal icon, and switches its status widgets to match
 * the entry's status code.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using BRASABEX.UI;

public class BuildUpWnd_BuildUpItemTemplate : MonoBehaviour
{
    private int m_Index = 0;

    private static XLua.LuaFunction GetLocalizeDesignData;

    private int m_itemID;

    /// <summary>
    /// Status codes as they arrive from Lua in m_Status. Each of the three status widgets is shown
    /// only for its matching code.
    /// </summary>
    private enum EnumItemStatus
    {
        eGot = 1,
        eProgress = 2,
        eLocked = 3
    }

    public int GetIndex()
    {
        return m_Index;
    }

    private void Awake()
    {
    }

    public void UpdateData(int idx)
    {
        if (BuildUpWndMain.BuildUpItemDataList != null && BuildUpWndMain.BuildUpItemDataList.Count > 0 && idx < (BuildUpWndMain.BuildUpItemDataList.Count))
        {
            BuildUpWnd_BuildUpItemData info = BuildUpWndMain.BuildUpItemDataList[idx];
            if (info != null)
            {
                Toggle arrowToggle = transform.Find("ArrowImg").GetComponent<Toggle>();
                Text titleText = transform.Find("TitleText").GetComponent<Text>();
                Text levelText = transform.Find("LevelText").GetComponent<Text>();
                Image medalImg = transform.Find("Medal/MedalImg").GetComponent<Image>();
                Image lockImg = transform.Find("Medal/LockImg").GetComponent<Image>();
                GameObject inProText = transform.Find("Status/InProText").gameObject;
                GameObject hasGotlImg = transform.Find("Status/HasGotlImg").gameObject;
                GameObject lockedText = transform.Find("Status/LockedText").gameObject;

                // The arrow is hidden on the last row: with m_MaxCount 12, row idx 11 gives 12 ==
                // 12 and hides it. It can only be toggled once the level's status is got.
                arrowToggle.gameObject.SetActive(info.m_MaxCount != idx + 1);
                arrowToggle.interactable = (info.m_Status == (int)EnumItemStatus.eGot);
                titleText.text = info.m_Title;
                levelText.text = info.m_Level;
                BRASABEX.UI.UIManager.Unity_UGUIImageLoadUIMaterial(medalImg, info.m_IconPath);
                lockImg.gameObject.SetActive(info.m_Status != (int)EnumItemStatus.eGot);
                inProText.SetActive(info.m_Status == (int)EnumItemStatus.eProgress);
                hasGotlImg.SetActive(info.m_Status == (int)EnumItemStatus.eGot);
                lockedText.SetActive(info.m_Status == (int)EnumItemStatus.eLocked);

                // Stores the entry's id rather than the row index, so GetIndex returns the level
                // id.
                m_Index = info.m_Id;
            }
        }
    }
}
