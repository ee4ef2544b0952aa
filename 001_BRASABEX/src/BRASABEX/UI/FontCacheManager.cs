/*
 * Cache of the fonts loaded so far, by asset path, so each font is loaded once and shared; it also
 * finds the path a font was loaded from by the font's name.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace BRASABEX.UI
{
    public class FontCacheManager
    {
        public static readonly FontCacheManager Instance = new FontCacheManager();

        private readonly Dictionary<string, Font> m_Fonts = new Dictionary<string, Font>();
        private readonly Dictionary<string, string> m_PathByName = new Dictionary<string, string>();

        public bool IsFontExist(string path)
        {
            return !string.IsNullOrEmpty(path) && m_Fonts.ContainsKey(path);
        }

        public Font GetFont(string path)
        {
            Font font;
            return !string.IsNullOrEmpty(path) && m_Fonts.TryGetValue(path, out font) ? font : null;
        }

        public void AddFont(string path, Font font)
        {
            if (string.IsNullOrEmpty(path) || font == null)
            {
                return;
            }
            m_Fonts[path] = font;
            m_PathByName[font.name] = path;
            m_PathByName[Path.GetFileNameWithoutExtension(path)] = path;
        }

        public string GetFontPath(string fontName)
        {
            string path;
            return !string.IsNullOrEmpty(fontName) && m_PathByName.TryGetValue(fontName, out path) ? path : null;
        }
    }
}
