/*
 * A content size fitter that UIManager returns to Lua.
 */
using UnityEngine.UI;

namespace BRASABEX.UI
{
    public class UGUIContentSizeFitterImmediate : ContentSizeFitter
    {
    }
}
