/*
 * Looks up the Lua table g_ClientPromotionMgr and its functions in Awake, unless the Inspector
 * already set them. UpdateCountryDetailData turns a Lua array of country rows into the static
 * countryDataList and resizes the scroll list to match. PromotionCountryWnd_Template cells then
 * read that list by index. They call back into Lua through OnCountryClick, passing
 * clientPromotionMgr as the first argument, and read CurCountry to learn which row is selected.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using BRASABEX.Engine.Common;
using BRASABEX.UI;

[ReflectionUse]
public class PromotionCountryWndMain : MonoBehaviour
{
	public LoopScrollRect rankScrollRect;
	public LuaFunction OnCountryClick;
	public LuaFunction OnScrollRect2Bottom;
	public LuaFunction GetCurCountryQuery;
	public LuaTable clientPromotionMgr;

	public static PromotionCountryWndMain Inst { get; private set; }

	//页面数据
	public static List<PromotionCountryWnd_TemplateData> countryDataList = new List<PromotionCountryWnd_TemplateData>();

	/// <summary>
	/// Calls the Lua query with the manager table as its first argument and converts the single
	/// result to an int. It returns 0 when the function is missing or the result is not exactly one
	/// non-null value.
	/// </summary>
	public int CurCountry
	{
		get
		{
			if (GetCurCountryQuery != null)
			{
				var ret = GetCurCountryQuery.Call(Inst.clientPromotionMgr);
				if (ret != null && ret.Length == 1 && ret[0] != null)
				{
					return System.Convert.ToInt32(ret[0]);
				}
			}

			return 0;
		}

	}

	#region NGUI
	void Awake()
	{
		Utilities.CheckMultipleInst(Inst);
		Inst = this;

		// Each lookup runs only while its field is null, so a value assigned in the Inspector is
		// kept.
		if (OnCountryClick == null)
		{
			OnCountryClick = LuaEnv.Instance.Global
				.GetInPath<LuaFunction>("g_ClientPromotionMgr.OnCountryToggleClick");
		}

		if (clientPromotionMgr == null)
		{
			clientPromotionMgr = LuaEnv.Instance.Global
				.Get<LuaTable>("g_ClientPromotionMgr");
		}

		if (GetCurCountryQuery == null)
		{
			GetCurCountryQuery = LuaEnv.Instance.Global
				.GetInPath<LuaFunction>("g_ClientPromotionMgr.GetCurSelectCountry");
		}
	}

	void OnDestroy()
	{
		if (OnCountryClick != null)
		{
			OnCountryClick.Dispose();
			OnCountryClick = null;
		}

		if (clientPromotionMgr != null)
		{
			clientPromotionMgr.Dispose();
			clientPromotionMgr = null;
		}
	}

	//刷新详细数据
	public void UpdateCountryDetailData(LuaTable info, bool bNeedRefill = true)
	{
		// Both the data and the existing cells are cleared before the rebuild, so no cell keeps an
		// index into the old list.
		countryDataList.Clear();
		rankScrollRect.ClearCells();
		// Lua arrays start at 1, so row i lands at countryDataList[i-1]. Each row is read as
		// {name, matPath, texPath, countryCode} in that order.
		for (int i = 1; i <= info.Length; i++)
		{
			LuaTable tmp;
			info.Get(i, out tmp);
			string name, matpath, texPath;
			int countryCode;
			tmp.Get(1, out name);
			tmp.Get(2, out matpath);
			tmp.Get(3, out texPath);
			tmp.Get(4, out countryCode);
			countryDataList.Add(new PromotionCountryWnd_TemplateData(name, matpath, texPath, countryCode));
		}

		//显示列表
		if (countryDataList.Count >= 0)
		{
			rankScrollRect.totalCount = countryDataList.Count;
			rankScrollRect.RefreshCells();
			if (bNeedRefill)
			{
				// The refill here is always animated and starts from item 0.
				rankScrollRect.RefillCells(0, true);
			}
		}
	}
	#endregion
}
