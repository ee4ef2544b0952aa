/*
 * What Lua asked for when it loaded a window: its type and the Lua variable and table index the
 * loaded window is handed back to.
 */
namespace BRASABEX.UI
{
    public class UIWndInfo
    {
        public int m_nWidgetType;
        public string m_szVariableName;
        public int m_nTblIndex;

        public UIWndInfo(int widgetId, int widgetType, string variableName, int tblIndex)
        {
            m_nWidgetType = widgetType;
            m_szVariableName = variableName;
            m_nTblIndex = tblIndex;
        }
    }
}
