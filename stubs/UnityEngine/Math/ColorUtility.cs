// Stand-in for the Unity engine: ColorUtility (HTML colour strings).
using System.Globalization;

namespace UnityEngine
{
    public static class ColorUtility
    {
        static readonly string[] s_names = { "red", "FF0000", "cyan", "00FFFF", "blue", "0000FF", "darkblue", "0000A0", "lightblue", "ADD8E6", "purple", "800080", "yellow", "FFFF00", "lime", "00FF00", "fuchsia", "FF00FF", "white", "FFFFFF", "silver", "C0C0C0", "grey", "808080", "gray", "808080", "black", "000000", "orange", "FFA500", "brown", "A52A2A", "maroon", "800000", "green", "008000", "olive", "808000", "navy", "000080", "teal", "008080", "aqua", "00FFFF", "magenta", "FF00FF" };

        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = new Color(0f, 0f, 0f, 1f);
            if (string.IsNullOrEmpty(htmlString))
            {
                return false;
            }
            string hex = null;
            if (htmlString[0] == '#')
            {
                hex = htmlString.Substring(1);
            }
            else
            {
                for (int i = 0; i < s_names.Length; i += 2)
                {
                    if (string.Equals(s_names[i], htmlString, System.StringComparison.OrdinalIgnoreCase))
                    {
                        hex = s_names[i + 1];
                    }
                }
            }
            uint v;
            if (hex == null || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
            {
                return false;
            }
            switch (hex.Length)
            {
                case 3:
                case 4:
                    {
                        int n = hex.Length;
                        float[] c = new float[4] { 1f, 1f, 1f, 1f };
                        for (int i = 0; i < n; i++)
                        {
                            c[i] = ((v >> (4 * (n - 1 - i))) & 0xF) * 17 / 255f;
                        }
                        color = new Color(c[0], c[1], c[2], c[3]);
                        return true;
                    }
                case 6:
                    color = new Color32((byte)(v >> 16), (byte)(v >> 8), (byte)v, 255);
                    return true;
                case 8:
                    color = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
                    return true;
                default:
                    return false;
            }
        }
    }
}
