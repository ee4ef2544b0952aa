/*
 * Definition of one window type as Lua registers it: prefab path, whether it is a window, screen
 * coordinates and the sorting step inside its canvas layer.
 */
namespace BRASABEX.UI
{
    public class WidgetInfo
    {
        public string m_sPath;
        public bool m_bIswindow;
        public int m_xcoord;
        public int m_ycoord;
        public int m_sortingInLayer;

        public WidgetInfo(int id, string path, string title, bool isWindow, int xcoord, int ycoord, int sorting)
        {
            m_sPath = path;
            m_bIswindow = isWindow;
            m_xcoord = xcoord;
            m_ycoord = ycoord;
            m_sortingInLayer = sorting;
        }
    }
}
