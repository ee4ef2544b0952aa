/*
 * Each list cell passes its index and itself to an optional Lua callback that draws the row. It
 * copies the index into the sibling ScrollID only when the callback reports success.
 */
using UnityEngine;
using UnityEngine.UI;
using BRASABEX.Engine.Common;

public class PromoteAniWnd_ItemTemplate : MonoBehaviour
{
	private int m_Index = 0;
	private ScrollID m_ID;

	public Text[] txtTemplate;
	public GameObject[] goTemplate;
	public Image[] imageTemplate;
	public int GetIndex() { return m_Index; }

	private void Awake()
	{
		m_ID = this.GetComponent<ScrollID>();
	}

	public void UpdateData(int idx)
	{
		// With a count of zero or an index at or past ItemCount, the cell does nothing, and
		// m_Index keeps its old value.
		if (PromoteAniWndMain.Inst.ItemCount > 0 && idx < PromoteAniWndMain.Inst.ItemCount)
		{
			//自定义数据
			bool bSuccess = false;
			if (XLuaManager.notifyCallback != null && XLuaManager.notifyCallback.PromoteAniWnd_OnUpdateItem != null)
			{
				bSuccess = XLuaManager.notifyCallback.PromoteAniWnd_OnUpdateItem(idx, this);
			}//end if

			if (bSuccess)
			{
				m_ID.id = idx;
			}//end if

			m_Index = idx;
		}
	}
}
