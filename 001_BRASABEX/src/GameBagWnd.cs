/*
 * Feeds a recycled scroll list of bag items from Lua data. Lua calls UpdateBagItemDetailData on
 * the single GameBagWndMain instance with an array of item tables. That method rebuilds the shared
 * static dataList and tells the LoopScrollRect how many cells exist. Each cell's UpdateData(idx)
 * then reads dataList[idx] to set its image, count text, selection mark and red point. A click on
 * a cell reports the index that cell was last bound to back to Lua.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using XLua;
using BRASABEX.UI;
using Newtonsoft.Json.Linq;
using BRASABEX.Engine.Common;

/// <summary>
/// One bag cell's display state, built from a single Lua table entry by UpdateBagItemDetailData.
/// </summary>
public class GameBagWnd_DetailInfoData
{
    public bool m_bShowDeco;
    public string m_ItemImgPath;
    public string m_CountStr;
    public bool m_bSelect;
    public bool m_bRedPoint;

    public GameBagWnd_DetailInfoData(bool bShowDeco, string itemImgPath, string countStr, bool bSelect, bool bRedPoint)
    {
        m_bShowDeco = bShowDeco;
        m_ItemImgPath = itemImgPath;
        m_CountStr = countStr;
        m_bSelect = bSelect;
        m_bRedPoint = bRedPoint;
    }
}
public class GameBagWnd_BagItemTemplate : MonoBehaviour
{
    /// <summary>
    /// Index of the row this cell was last bound to; it changes only when UpdateData gets an index
    /// the guard accepts.
    /// </summary>
    private int m_Index;


    public int GetIndex()
    {
        return m_Index;
    }
  

    public void UpdateData(int idx)
    {
        // An index outside the shared list, or a null entry, skips the whole update, so the cell
        // keeps its previous visuals and m_Index.
        if (GameBagWndMain.dataList != null && GameBagWndMain.dataList.Count > 0 && idx < GameBagWndMain.dataList.Count && GameBagWndMain.dataList[idx] != null)
        {
            string itemImgPath = GameBagWndMain.dataList[idx].m_ItemImgPath;

            GameObject itemImgGo = transform.Find("itemImg").gameObject;
            Image img = itemImgGo.GetComponent<Image>();
            if (!string.IsNullOrEmpty(itemImgPath))
            {
                // The image stays hidden until the async material load calls back, so the earlier
                // picture is not shown in the meantime; the callback reactivates it whatever the
                // success value, provided the object check still passes.
                itemImgGo.SetActive(false);
                UIManager.Unity_UGUIImageLoadUIMaterialAsync(img, itemImgPath, success =>
                {
                    if (itemImgGo.IsUnityObjectValid())
                    {
                        itemImgGo.SetActive(true);
                    }
                });
            }
            else
            {
                // With no path, the material is unloaded and the image hidden instead of loaded.
                UIManager.Unity_UGUIImageUnloadUIMaterial(img);
                itemImgGo.SetActive(false);
            }
            Text countText = transform.Find("count").gameObject.GetComponent<Text>();
            countText.text = GameBagWndMain.dataList[idx].m_CountStr;

            GameObject selectImgGo = transform.Find("selectImg").gameObject;
            selectImgGo.SetActive(GameBagWndMain.dataList[idx].m_bSelect);

            GameObject redPointImgGo = transform.Find("RedPoint").gameObject;
            redPointImgGo.SetActive(GameBagWndMain.dataList[idx].m_bRedPoint);



            m_Index = idx;
        }
    }

    /// <summary>
    /// Sends m_Index to Lua only when both the callback table and its item-click delegate are set;
    /// otherwise the click does nothing.
    /// </summary>
    public void OnItemClick() //按钮注册回调，不能传参，重新获取自身真实index
    {
        if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.ProfileBagWnd_OnItemClick != null)
        {
            XLuaManager.notifyCallback.ProfileBagWnd_OnItemClick(m_Index);
        }
    }
}
[XLua.ReflectionUse]
public class GameBagWndMain : MonoBehaviour
{
    public LoopScrollRect scrollRect;

    public static GameBagWndMain Inst { get; private set; }
    void Awake()
    {
        // The check receives the previous instance before this one replaces it in Inst.
        Utilities.CheckMultipleInst(Inst);
        Inst = this;
    }

    public static List<GameBagWnd_DetailInfoData> dataList = new List<GameBagWnd_DetailInfoData>();

    public void UpdateBagItemDetailData(XLua.LuaTable info, bool bNeedRefill = true, bool animate = true)
    {
        // Rebuilds from scratch; Lua arrays are 1-based, so entries 1..Length land at dataList
        // indexes 0..Length-1, e.g. a 3-entry table gives indexes 0, 1 and 2.
        dataList.Clear();
        for (int i = 1; i <= info.Length; ++i)
        {
            LuaTable kvInfos;
            info.Get(i, out kvInfos);
            bool bShowDeco; //保留的字段
            kvInfos.Get("bShowDeco", out bShowDeco);
            string itemImgPath; //本地资源路径
            kvInfos.Get("itemImgPath", out itemImgPath);
            string countStr; //物品数量
            kvInfos.Get("countStr", out countStr);
            bool bSelect; //选中状态
            kvInfos.Get("bSelect", out bSelect);
            bool bRedPoint; //红点状态
            kvInfos.Get("bRedPoint", out bRedPoint);

            dataList.Add(new GameBagWnd_DetailInfoData(bShowDeco, itemImgPath, countStr, bSelect, bRedPoint));
        }


        // An empty table clears dataList but leaves the scroll rect's count and cells untouched.
        if (dataList.Count > 0)
        {
            scrollRect.totalCount = dataList.Count;
            // RefreshCells rebinds the existing cells to the new data; RefillCells(0, animate)
            // also restarts the list from the first item, so passing bNeedRefill false only
            // refreshes.
            scrollRect.RefreshCells();

            if (bNeedRefill)
            {
                scrollRect.RefillCells(0, animate);
            }
        }
    }   
}
