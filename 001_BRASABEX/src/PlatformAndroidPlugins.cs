/*
 * Calls static methods of the game's Android Java helper classes. Off Android it does nothing and
 * answers the type's default; a failing call is logged and answers the default too.
 */
using System;
using UnityEngine;

public class PlatformAndroidPlugins
{
    public static PlatformAndroidPlugins Instance { get; } = new PlatformAndroidPlugins();

    public void CallStatic(string javaClass, string method, object[] args)
    {
        CallStaticResult<object>(javaClass, method, args, false);
    }

    public T CallStaticResult<T>(string javaClass, string method, object[] args)
    {
        return CallStaticResult<T>(javaClass, method, args, true);
    }

    private T CallStaticResult<T>(string javaClass, string method, object[] args, bool hasResult)
    {
        if (Application.platform != RuntimePlatform.Android)
            return default(T);
        try
        {
            using (AndroidJavaClass cls = new AndroidJavaClass(javaClass))
            {
                if (hasResult)
                    return cls.CallStatic<T>(method, args);
                cls.CallStatic(method, args);
            }
        }
        catch (Exception e)
        {
            Debugger.LogError(string.Format("{0}.{1} failed: {2}", javaClass, method, e.Message));
        }
        return default(T);
    }
}
