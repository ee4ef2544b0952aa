/*
 * Fills one picker row with its label by passing the row index and this item's column index to
 * DatePicker.GetText, then writes the same string to both the zoomed Text and the fading Text.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Picker;

public class DatePickerItem : MassiveZoomPickerItem
{
    [SerializeField] private DatePicker m_Picker;
    [SerializeField] private int m_ColumnIndex;
    private Text m_zoomText;
    private Text m_fadeText;

    protected override void Awake()
    {
        base.Awake();

        // SetItemContents writes to both of these, so zoomItem and this object must each carry a
        // Text.
        this.m_zoomText = zoomItem.gameObject.GetComponent<Text>();
        this.m_fadeText = this.GetComponent<Text>();
    }

    private string GetText(int index)
    {
        return this.m_Picker.GetText(this.m_ColumnIndex, index);
    }

    public override void SetItemContents(MassivePickerScrollRect scrollRect, int itemIndex)
    {
        string text = this.GetText(itemIndex);
        this.m_fadeText.text = text;
        this.m_zoomText.text = text;
    }
}
