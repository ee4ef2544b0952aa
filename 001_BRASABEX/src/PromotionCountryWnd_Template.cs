/*
 * A country list cell that finds its Toggle and its CountryIcon and CountryName children in Awake.
 * UpdateData draws countryDataList[idx] and switches the toggle on when that country's code equals
 * CurCountry. When the user changes the toggle, its on or off state and the country code go to Lua
 * through OnCountryClick.
 */
using UnityEngine;
using UnityEngine.UI;
using BRASABEX.UI;

public class PromotionCountryWnd_Template : MonoBehaviour
{
	private int m_Index = 0;
	private Image m_CountryIcon;
	private Text m_CountryName;
	private Toggle m_Toggle;

	public int GetIndex() { return m_Index; }

	private void Awake()
	{
		m_Toggle = this.transform.GetComponent<Toggle>();
		if (m_Toggle)
		{
			m_Toggle.onValueChanged.AddListener(OnToggleClick);
		}

		Transform icon = transform.Find("CountryIcon");
		Transform name = transform.Find("CountryName");
		if (icon)
		{
			m_CountryIcon = icon.GetComponent<Image>();
		}
		if (name)
		{
			m_CountryName = name.GetComponent<Text>();
		}
	}

	private void OnToggleClick(bool isOn)
	{
		// Uses the index saved by the last UpdateData, so the cell must have been filled before a
		// click.
		var data = PromotionCountryWndMain.countryDataList[GetIndex()];
		if (data != null)
		{
			PromotionCountryWndMain.Inst.OnCountryClick.Call(
			PromotionCountryWndMain.Inst.clientPromotionMgr, isOn, data.countryCode);
		}
	}

	public void UpdateData(int idx)
	{
		// The index is saved before the bounds checks, so even a cell that draws nothing records
		// it.
		m_Index = idx;

		// Joins the nearest ToggleGroup above it, so the country toggles switch as a group.
		ToggleGroup g = m_Toggle.GetComponentInParent<ToggleGroup>();
		m_Toggle.group = g;
		if (PromotionCountryWndMain.countryDataList == null || PromotionCountryWndMain.countryDataList.Count <= 0)
		{
			return;
		}

		if (idx >= PromotionCountryWndMain.countryDataList.Count)
		{
			return;
		}

		PromotionCountryWnd_TemplateData data = PromotionCountryWndMain.countryDataList[idx];
		if (data != null)
		{
			if (m_CountryIcon)
			{
				UIManager.Unity_UGUIGraphicLoadMaterial(m_CountryIcon, data.matPath, data.texPath);
			}
			if (m_CountryName)
			{
				m_CountryName.text = data.countryName;
			}
			if (m_Toggle)
			{
				// Listeners are removed while isOn is set in code, so this automatic selection
				// does not reach Lua as a click. The listener is added back afterwards.
				m_Toggle.onValueChanged.RemoveAllListeners();
				m_Toggle.isOn = (PromotionCountryWndMain.Inst.CurCountry == data.countryCode);
				m_Toggle.onValueChanged.AddListener(OnToggleClick);
			}
		}
	}
}
