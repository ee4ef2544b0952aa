/*
 * Holds one build-up entry's id, maximum count, status, title, level text and icon path as a plain
 * value carrier.
 */
using UnityEngine;
using System.Xml.Serialization;
using BRASABEX.Engine;
using BRASABEX.UI;
using UnityEngine.UI;
using XLua;

public class BuildUpWnd_BuildUpItemData {
    public int m_Id;
    public int m_MaxCount;
    public int m_Status;
    public string m_Title;
    public string m_Level;
    public string m_IconPath;

    /// <summary>
    /// Copies each argument into its field without checks, so null strings and any status value
    /// pass through unchanged.
    /// </summary>
    public BuildUpWnd_BuildUpItemData(int id, int maxCount, int status, string title, string level, string iconPath) {
        m_Id = id;
        m_MaxCount = maxCount;
        m_Status = status;
        m_Title = title;
        m_Level = level;
        m_IconPath = iconPath;
    }
}
