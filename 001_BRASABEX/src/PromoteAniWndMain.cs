/*
 * Keeps one shared instance through which list cells read the current item count, and pushes that
 * count into a looping scroll list, refreshing its visible cells and optionally refilling from the
 * first item.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
using BRASABEX.Engine.Common;
using BRASABEX.UI;

[ReflectionUse]
public class PromoteAniWndMain : MonoBehaviour
{
	public LoopScrollRect rankScrollRect;

	public static PromoteAniWndMain Inst { get; private set; }
	public int ItemCount { get; private set; }

	#region NGUI
	void Awake()
	{
		Utilities.CheckMultipleInst(Inst);
		Inst = this;
	}

	void OnDestory()
	{
	}

	//刷新详细数据
	public void UpdateRankDetailData( int itemCount, bool bNeedRefill = true, bool animate = false)
	{
		// Stored first because PromoteAniWnd_ItemTemplate.UpdateData reads ItemCount to decide
		// which indices it may draw.
		ItemCount = itemCount;

		//显示列表
		if (itemCount >= 0)
		{
			rankScrollRect.totalCount = itemCount;
			rankScrollRect.RefreshCells();
			if (bNeedRefill)
			{
				rankScrollRect.RefillCells(0, animate);
			}
		}
	}//end fun
	#endregion
}
