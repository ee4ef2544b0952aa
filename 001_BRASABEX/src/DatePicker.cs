/*
 * Sets up a year column and a month column at startup, each opening at a chosen row. It then turns
 * the rows a user scrolls to back into year and month numbers. Rows get their labels from GetText
 * by column index, and GetMonth caps the month within the current UTC year. Awake sets both item
 * counts and starting rows before it shows the picker object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Picker;

[ReflectionUse]
public class DatePicker : MonoBehaviour
{
    private static DatePicker _instance;
    public static DatePicker Inst
    {
        get
        {
            // Searches the scene only while nothing is cached, and gives null if no DatePicker
            // exists.
            if (_instance == null)
            {
                _instance = FindObjectOfType<DatePicker>();
            }
            return _instance;
        }
    }

    public GameObject m_pickerGameObject;

    public MassivePickerScrollRect m_yearPicker;

    public int m_yearStart = 1900;

    // 0 or less counts back from this year
    // 2003 is fixed year
    public int m_yearEnd = -1;

    // negative is last selected. 0 is first year, -1 is last year
    public int m_yearOffset = -12;

    public MassivePickerScrollRect m_monthPicker;

    // negative is last selected. 0 is first month, -1 is last month
    public int m_monthOffset = 0;

    private void Awake()
    {
        m_yearEnd = this.ClampYear(m_yearEnd);
        // Worked example with this year as Y: m_yearEnd -1 clamps to Y-1, so offset -12 gives row
        // (Y-1-1900+1)-12 = Y-1912, counted from m_yearStart.
        int yearSelected = this.GetSelected(m_yearStart, m_yearEnd, m_yearOffset);
        int monthSelected = this.GetSelected(1, 12, m_monthOffset);

        // setup year
        if (m_yearPicker != null)
        {
            // Year rows run from m_yearStart through the current UTC year inclusive, one row per
            // year.
            m_yearPicker.itemCount = DateTime.UtcNow.Year - m_yearStart + 1;
            m_yearPicker.initialPosition = InitialPosition.SelectItemIndex;
            m_yearPicker.initialPositionItemIndex = yearSelected;
        }

        // setup month
        if (m_monthPicker != null)
        {
            m_monthPicker.itemCount = 12;
            m_monthPicker.initialPosition = InitialPosition.SelectItemIndex;
            m_monthPicker.initialPositionItemIndex = monthSelected;
        }

        // The picker is shown only after both columns have their counts and starting rows.
        m_pickerGameObject.SetActive(true);
    }

    private int GetSelected(int start, int end, int offset)
    {
        if (offset >= 0)
        {
            return offset;
        }
        // A negative offset counts back from the row count, so offset -1 over months 1 to 12 gives
        // index 11, the last row.
        return (end - start + 1) + offset;
    }

    /// <summary>
    /// if year less than or equal to zero, then it will count from this year
    /// </summary>
    private int ClampYear(int year)
    {
        if (year > 0)
        {
            return year;
        }
        // Zero gives this year and -1 gives last year.
        return DateTime.UtcNow.Year + year;
    }

    public int GetYear()
    {
        return m_yearStart + m_yearPicker.GetSelectedItemIndex();
    }

    public int GetMonth()
    {
        int selectedMonth = 1 + m_monthPicker.GetSelectedItemIndex();
        int yearThisYear = DateTime.UtcNow.Year;
        int year = GetYear();
        // In the current year or later, months past the current UTC month are cut back, so
        // choosing December in May returns 5.
        if (year >= yearThisYear)
        {
            int monthThisMonth = DateTime.UtcNow.Month;
            int month = Mathf.Min(selectedMonth, monthThisMonth);
            return month;
        }
        return selectedMonth;
    }

    /// <summary>
    /// generate the text in row.
    /// </summary>
    public string GetText(int columIndex, int index)
    {
        switch (columIndex)
        {
        case 0:
            return (m_yearStart + index).ToString();
        case 1:
            return (index + 1).ToString();  // generate the text in row.
        default:
            throw new Exception("Not Support columIndex: " + columIndex);
        }
    }
}
