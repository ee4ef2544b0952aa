/*
 * Drives a recycling vertical list whose items are filled by a delegate, callable from Lua, that
 * is given a zero-based index. RefreshCells rebinds the current children to consecutive indices
 * from itemTypeStart and returns any surplus. InstantiateNextItem takes a pooled object, tags it
 * with a ScrollID holding its index, fills it and may start its entry animation.
 * UpdateLoopListItem sets the count, refreshes and optionally refills.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
using DG.Tweening;


/// <summary>
/// InstantiateItemByIndex is invoked without a null check, so it must be assigned before any item
/// is built or refreshed.
/// </summary>
[ReflectionUse]
public class UGUILoopListViewHelper
{
    /// <summary>
    /// 实例化一个Item     注意传入的id从0开始！！
    /// </summary>
    /// <param name="itemIdx">Item的id </param>
    /// <param name="isInited">表示是否为第一次被实例化，如果你对item的setvalue方法在第一次和后续被调用有不同要求：在第一次调用此方法，就能知道 </param>
    /// <param name="itemGo">Item的Go对象  </param>
    [CSharpCallLua]
    public delegate void InstantiateItemByIndex_t(int itemIdx, bool isInited, GameObject itemGo);
    /// <summary>
    /// 实例化item之后附加响应的脚本
    /// </summary>
    public InstantiateItemByIndex_t InstantiateItemByIndex;
}

[ReflectionUse]
public class UGUILoopListView : LoopVerticalScrollRect
{

    public UGUILoopListViewHelper uGUILoopListViewHelper = new UGUILoopListViewHelper();

    /// <summary>
    /// 刷新数据   
    /// </summary>
    public override void RefreshCells()
    {
        // 下面是动态ScrollRect的刷新代码
        if (Application.isPlaying)
        {
            itemTypeEnd = itemTypeStart;
            for (int i = 0; i < content.childCount; i++)
            {
                if (itemTypeEnd < totalCount)
                {
                    uGUILoopListViewHelper.InstantiateItemByIndex(itemTypeEnd, false, content.GetChild(i).gameObject);
                    itemTypeEnd++;
                }
                else
                {
                    // i-- re-examines the same slot, relying on the returned child leaving
                    // content. For example, with totalCount 3, start 0 and five children, three
                    // get indices 0-2 and two are returned.
                    ReturnObjectAndSendMessage(content.GetChild(i));
                    i--;
                }
            }
        }
    }

    /// <summary>
    /// 实例化一个新的Item（已经实例化时候不会再实例化）    item的id从0开始！！
    /// </summary>
    /// <param name="itemIdx"></param>
    /// <returns></returns>
    public override RectTransform InstantiateNextItem(int itemIdx, bool doAnimator = false)
    {
        var nextItem = prefabSource.GetObject();
        if (nextItem != null)
        {
            var nextItemTrans = nextItem.GetComponent<RectTransform>();
            nextItemTrans.transform.SetParent(content, false);
            nextItemTrans.gameObject.SetActive(true);
            // isInit is true only the first time an object receives a ScrollID, so reused pooled
            // objects report false.
            bool isInit = false;
            ScrollID gitcs = nextItem.GetComponent<ScrollID>();
            if (gitcs == null)
            {
                gitcs = nextItem.AddComponent<ScrollID>();
                isInit = true;
            }
            gitcs.id = itemIdx;
            //注意：传入idx从0开始！！
            uGUILoopListViewHelper.InstantiateItemByIndex(itemIdx, isInit, nextItemTrans.gameObject);
            if (doAnimator)
            {
                UGUIListItemAnimatorController controller = nextItemTrans.transform.GetComponent<UGUIListItemAnimatorController>();
                if (controller != null)
                {
                    // Passing itemIdx staggers each item's delay by its position in the list.
                    controller.StartAnimator(itemIdx);
                }
            }
            return nextItemTrans;
        }
        return null;
    }

    public void UpdateLoopListItem(int CurCount, bool bNeedRefill, int offset, bool animate = true)
    {
        totalCount = CurCount;
        RefreshCells();
        if (bNeedRefill)
            RefillCells(offset, animate);
    }

    public void ClearList()
    {
        // A count of 0 makes RefreshCells return every child before the refill.
        UpdateLoopListItem(0, true, 0, true);
    }

    public GameObject GetItemGoByIndex(int index)
    {
        // Searches only active children and returns the first whose id matches, or null when that
        // index is not currently displayed.
        ScrollID[] items = transform.GetComponentsInChildren<ScrollID>();
        for (int i = 0; i < items.Length; ++i)
        {
            if (items[i].id == index)
            {
                return items[i].gameObject;
            }
        }
        return null;
    }

    protected override void OnDestroy()
    {
        if (uGUILoopListViewHelper == null)
        {
            return;
        }
        uGUILoopListViewHelper = null;
    }
}
