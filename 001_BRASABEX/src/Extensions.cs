/*
 * Extension helpers shared by the launcher, the loaders and the windows.
 */
using System;
using UnityEngine;

public static class Extensions
{
    /// <summary>Appends a timestamp query so that no cache answers the request.</summary>
    public static string MakeTimestampURL(this string url)
    {
        // Uses & when the URL already has a query: "a?b=1" becomes "a?b=1&t=" followed by the
        // current UTC tick count, which differs from call to call.
        return url + (url.Contains("?") ? "&" : "?") + "t=" + DateTime.UtcNow.Ticks;
    }

    public static bool IsOK(this WWW www)
    {
        // Returns false while the request is still running, even though no error has been set yet.
        return www.isDone && string.IsNullOrEmpty(www.error);
    }

    public static bool IsUnityObjectValid(this UnityEngine.Object obj)
    {
        // Uses the engine's overloaded comparison, so a destroyed object counts as invalid, not
        // just a null reference.
        return obj != null;
    }

    public static string GetVersionName()
    {
        return Application.version;
    }

    /// <summary>
    /// Renderer.materials returns this renderer's own material instances, so only these renderers
    /// change; a renderer with no slot at materialIndex is skipped.
    /// </summary>
    public static void SetShaderFloatProp(this GameObject go, int propId, float value, int materialIndex)
    {
        foreach (Renderer r in go.GetComponentsInChildren<Renderer>(true))
        {
            Material[] mats = r.materials;
            if (materialIndex < mats.Length)
            {
                mats[materialIndex].SetFloat(propId, value);
            }
        }
    }

    public static void DestroyChildren(this Transform t)
    {
        // Walks from the last child down so indices stay valid; Destroy is deferred, so childCount
        // does not drop during the loop.
        for (int i = t.childCount - 1; i >= 0; i--)
        {
            UnityEngine.Object.Destroy(t.GetChild(i).gameObject);
        }
    }

    public static void SetLocalPositionX(this Transform t, float x)
    {
        // localPosition returns a copy, so the vector is changed and then assigned back.
        Vector3 p = t.localPosition;
        p.x = x;
        t.localPosition = p;
    }

    public static void SetLocalPositionZ(this Transform t, float z)
    {
        Vector3 p = t.localPosition;
        p.z = z;
        t.localPosition = p;
    }

    public static void SetLocalRotationY(this Transform t, float y)
    {
        Vector3 e = t.localEulerAngles;
        e.y = y;
        t.localEulerAngles = e;
    }

    public static void SetLocalRotationZ(this Transform t, float z)
    {
        Vector3 e = t.localEulerAngles;
        e.z = z;
        t.localEulerAngles = e;
    }
}
