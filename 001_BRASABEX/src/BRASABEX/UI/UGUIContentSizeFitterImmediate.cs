/*
 * A content size fitter that Lua can ask to fit right away, after rebuilding the layout below it,
 * instead of waiting for the next layout pass.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BRASABEX.UI
{
    public class UGUIContentSizeFitterImmediate : ContentSizeFitter
    {
        public void SetLayoutImmediate()
        {
            LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)transform);
            SetLayoutHorizontal();
            SetLayoutVertical();
        }
    }
}
