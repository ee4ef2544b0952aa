/*
 * Keeps static registries of window definitions keyed by id. GenerateUIData fills them, and the
 * lookup methods read them, returning null for unknown ids.
 */
using System.Collections.Generic;
using System.Collections.Generic;
using UnityEngine;
using BRASABEX.Engine;
using XLua;

namespace BRASABEX.UI
{
    /// <summary>
    /// Plain description of a UI component: numeric id, identifier, name, alias and the names of
    /// its events.
    /// </summary>
    public class ComponentInfo
    {
        public int id;
        public string identifier;
        public string name;
        public string alias;
        public List<string> events;
    }

    [ReflectionUse]
    class UIDefine
    {
        public static WidgetInfo GetHWndInfo(int type)
        {
            WidgetInfo wnd;
            if (DicWndDefine.TryGetValue(type, out wnd))
            {
                return wnd;
            }
            return null;
        }

        public static string GetHWndPath(int id)
        {
            WidgetInfo wnd;
            if (DicWndDefine.TryGetValue(id, out wnd))
            {
                return wnd.m_sPath;
            }
            return null;
        }

        public static int GenerateUIData(int id, string path, string title, bool IsWindow, int xcoord, int ycoord, int sorting)
        {
            // Overwrites any earlier definition with the same id and always returns 0.
            DicWndDefine[id] = new WidgetInfo(id, path, title, IsWindow, xcoord, ycoord, sorting);

            return 0;
        }


        public static WidgetInfo GetUIData(int id = int.MinValue)
        {
            // int.MinValue is the default, so a call without an id returns null instead of doing a
            // lookup.
            if (id == int.MinValue)
            {
                return null;
            }

            WidgetInfo wnd;
            if(DicWndDefine.TryGetValue(id, out wnd))
            {
                return wnd;
            }
            return null;
        }

        public static void UpdateUIDataCoord(int id, int xcoord, int ycoord)
        {
            WidgetInfo wnd;
            // Changes the stored definition in place, since WidgetInfo is a reference type;
            // unknown ids are ignored, not added.
            if (DicWndDefine.TryGetValue(id, out wnd))
            {
                wnd.m_xcoord = xcoord;
                wnd.m_ycoord = ycoord;
            }
        }

        public static Dictionary<int, WidgetInfo> DicWndDefine = new Dictionary<int, WidgetInfo>();
        public static Dictionary<int, ComponentInfo> DicCompDefine = new Dictionary<int, ComponentInfo>();
    }
}
