/*
 * Reads and writes the current activity's window brightness through Unity's Java bridge: it takes
 * the foreground activity from UnityPlayer, gets its window and layout params, and reads or sets
 * their screenBrightness field. Both setters queue the change on the activity's UI thread, while
 * the getter reads on the calling thread, and all three methods swallow bridge exceptions.
 */
using System;
using UnityEngine;

public class AndroidBrightness
{
    /// <summary>
    /// 设置亮度
    /// </summary>
    /// <param name="val">亮度</param>
    public static void SetScreenBrightness(float val)
    {
        // The value is clamped to the range 0.01 to 1, so 0 becomes 0.01 and 1.5 becomes 1.
        if (val < 0.01f)
        {
            val = 0.01f; //防止用户调成全黑设备都调不回来
        }
        if (val > 1f) val = 1f;
        try
        {
            using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                // The change runs later on the UI thread, after this method returns, so the
                // activity is disposed inside the lambda rather than by an outer using, and this
                // try does not catch errors raised there.
                activity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
                {
                    using (activity)
                    using (AndroidJavaObject win = activity.Call<AndroidJavaObject>("getWindow"))
                    using (AndroidJavaObject winp = win.Call<AndroidJavaObject>("getAttributes"))
                    {
                        winp.Set("screenBrightness", val);
                        // Setting the field only changes the params object; setAttributes hands it
                        // back so the window applies it.
                        win.Call("setAttributes", winp);
                    }
                }));
            }
        }
        catch (Exception e)
        {

        }
    }

    /// <summary>
    /// 获得亮度，如屏幕亮度跟随系统，此方法无效
    /// </summary>
    /// <returns></returns>
    public static float GetScreenBrightness()
    {
        try
        {
            using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            using (AndroidJavaObject win = activity.Call<AndroidJavaObject>("getWindow"))
            using (AndroidJavaObject winp = win.Call<AndroidJavaObject>("getAttributes"))
            {
                return winp.Get<float>("screenBrightness");
            }
        }
        catch (Exception e)
        {

        }
        // Returned when any bridge call throws; the same -1 is also read from a window that
        // follows the system setting.
        return -1;
    }

    /// <summary>
    /// 设置亮度为跟随系统
    /// </summary>
    public static void RestoreScreenBrightness()
    {
        try
        {
            using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                activity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
                {
                    using (activity)
                    using (AndroidJavaObject win = activity.Call<AndroidJavaObject>("getWindow"))
                    using (AndroidJavaObject winp = win.Call<AndroidJavaObject>("getAttributes"))
                    {
                        // -1 is Android's "no override" value, so after this GetScreenBrightness
                        // reads -1 as well.
                        winp.Set("screenBrightness", -1f);
                        win.Call("setAttributes", winp);
                    }
                }));
            }
        }
        catch (Exception e)
        {

        }
    }
}
