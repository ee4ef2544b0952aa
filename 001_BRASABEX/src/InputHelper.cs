/*
 * Gives the touches of the current frame. Without a touch screen, the left mouse button stands in
 * for finger 0.
 */
using System.Collections.Generic;
using UnityEngine;

public static class InputHelper
{
    /// <summary>
    /// One list is reused by every call, so a caller that keeps the touches must copy them before
    /// the next GetTouches.
    /// </summary>
    private static List<Touch> s_Touches = new List<Touch>();

    public static List<Touch> GetTouches()
    {
        s_Touches.Clear();
        // Real touches take priority; the mouse is checked only when there are none.
        if (Input.touchCount > 0)
        {
            s_Touches.AddRange(Input.touches);
            return s_Touches;
        }

        TouchPhase phase;
        // Down is checked before Up, so a press and release in the same frame gives Began. A held
        // button gives Moved even when the mouse stays still.
        if (Input.GetMouseButtonDown(0))
        {
            phase = TouchPhase.Began;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            phase = TouchPhase.Ended;
        }
        else if (Input.GetMouseButton(0))
        {
            phase = TouchPhase.Moved;
        }
        else
        {
            return s_Touches;
        }

        Touch touch = new Touch();
        touch.fingerId = 0;
        touch.phase = phase;
        touch.position = Input.mousePosition;
        s_Touches.Add(touch);
        return s_Touches;
    }
}
