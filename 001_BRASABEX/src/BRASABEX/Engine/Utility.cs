/*
 * Small static helpers: packing a four-character string into an int, cached lower-casing,
 * tolerance-based comparison of vectors and bounds, and per-axis min and max over a Vector3 array.
 */
using UnityEngine;
using System;
using System.Collections;

namespace BRASABEX.Engine
{
    public class ColliderTypes
    {
        public static readonly string Ground = "Ground";//地面
    }
    public class Utility
    {
        /// <summary>
        /// Absolute tolerance applied to each component separately, so large values that differ
        /// only by rounding can still compare unequal.
        /// </summary>
        public static float Float_Epsilon = 0.000001f;
        public static Hashtable LowerResNames = new Hashtable();

        /// <summary>
        /// Packs the first four character codes into one int, high byte first: "ABCD" gives
        /// 0x41424344. Strings shorter than four characters throw, and any extra characters are
        /// ignored.
        /// </summary>
        public static int INTSTRING(string s)
        {
            int result = System.Convert.ToInt32(s[0]) << 24 | System.Convert.ToInt32(s[1]) << 16 | System.Convert.ToInt32(s[2]) << 8 | System.Convert.ToInt32(s[3]);
            return result;
        }

        public static Vector2 RadianToVector2(float radian)
        {
            return new Vector2(Mathf.Cos(radian), Mathf.Sin(radian));
        }
        /// <summary>
        /// Caches each lowered string in LowerResNames, keyed by the original, so repeated lookups
        /// skip ToLower; null is returned as null.
        /// </summary>
        public static string GetLower(string str)
        {
            if (str == null)
                return str;
            string result;
            result = (string)LowerResNames[str];
            if (result == null)
            {
                result = str.ToLower();
                LowerResNames[str] = result;
            }
            return result;
        }
        public static bool Equals(Vector2 f, Vector2 s)
        {
            if (Mathf.Abs(f.x - s.x) <= Float_Epsilon && Mathf.Abs(f.y - s.y) <= Float_Epsilon)
                return true;
            return false;
        }
        public static bool Equals(Vector3 f, Vector3 s)
        {
            if (Mathf.Abs(f.x - s.x) <= Float_Epsilon && Mathf.Abs(f.y - s.y) <= Float_Epsilon && Mathf.Abs(f.z - s.z) <= Float_Epsilon)
                return true;
            return false;
        }
        /// <summary>
        /// Bounds count as equal only when center, min, max, size and extents all match within the
        /// tolerance.
        /// </summary>
        public static bool Equals(Bounds f, Bounds s)
        {
            if (Equals(f.center, s.center) && Equals(f.min, s.min) && Equals(f.max, s.max) && Equals(f.size, s.size) && Equals(f.extents, s.extents))
                return true;
            return false;
        }

       
        /// <summary>
        /// asix is an index into the Vector3 indexer, 0 for x, 1 for y and 2 for z; an empty array
        /// returns float.MaxValue.
        /// </summary>
        public static float GetMinValue(Vector3[] arr, int asix)
        {
            float min = float.MaxValue;
            for (int i=0;i< arr.Length;i++)
            {
                if (arr[i][asix] < min)
                    min = arr[i][asix];
            }
            return min;
        }
        /// <summary>
        /// An empty array returns float.MinValue.
        /// </summary>
        public static float GetMaxValue(Vector3[] arr, int asix)
        {
            float max = float.MinValue;
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i][asix] > max)
                    max = arr[i][asix];
            }
            return max;
        }
    }
}
