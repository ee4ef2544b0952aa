/*
 * A Text that cuts each line to fit the rect width and appends a suffix. SetVerticesDirty rebuilds
 * outputText line by line through GetOutputText, which measures with cachedTextGenerator and
 * raises isTruncated when any line is cut. OnPopulateMesh then builds the mesh from outputText
 * rather than text. When truncation happened, it uses the same no-wrap, minimum-size settings the
 * measurement used. The measured suffix width is cached in suffixWidth, and -1 marks it stale.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// 文本超出宽后加后缀
/// </summary>
[ReflectionUse]
public class TruncateWithSuffixText : Text
{
    #region IDataBinder

    public string suffixText
    {
        get { return suffix; }
        set
        {
            // Resetting to -1 makes the next GetOutputText call measure the new suffix.
            suffixWidth = -1;
            suffix = value;
            SetVerticesDirty();
        }
    }
    #endregion

    private string outputText;
    private bool isTruncated;

    private string suffix = "...";
    private float suffixWidth = -1;

    private readonly UIVertex[] m_TempVerts = new UIVertex[4];

    public override void SetVerticesDirty()
    {
        base.SetVerticesDirty();
        // Rich text is forced off on every rebuild, so tags are laid out as plain characters, like
        // the rest of the string.
        supportRichText = false;
        // Cleared before the lines are rebuilt; GetOutputText sets it again for any line it
        // shortens, and OnPopulateMesh reads the result.
        isTruncated = false;
        suffixWidth = -1;

        // Each '\n'-separated line is cut on its own and rejoined with '\n'. An empty line stays
        // empty because GetOutputText returns string.Empty for it.
        var lines = text.Split('\n');
        var str = new StringBuilder();
        bool first = true;
        foreach (var line in lines)
        {
            if (first)
                first = false;
            else
                str.Append("\n");
            str.Append(GetOutputText(line));
        }
        outputText = str.ToString();
    }

    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        if (font == null)
            return;

        // We don't care if we the font Texture changes while we are doing our Update.
        // The end result of cachedTextGenerator will be valid for this instance.
        // Otherwise we can get issues like Case 619238.
        m_DisableFontTextureRebuiltCallback = true;

        Vector2 extents = rectTransform.rect.size;

        var settings = GetGenerationSettings(extents);
        // Matches the settings used to measure the cut in GetOutputText, so a shortened line is
        // laid out at that measured width instead of wrapping.
        if (isTruncated)
        {
            if (settings.resizeTextForBestFit)
            {
                settings.fontSize = settings.resizeTextMinSize;
                settings.resizeTextForBestFit = false;
            }
            settings.horizontalOverflow = HorizontalWrapMode.Overflow;
        }
        cachedTextGenerator.PopulateWithErrors(outputText, settings, gameObject);

        IList<UIVertex> verts = cachedTextGenerator.verts;
        // Generator vertex positions are in pixels; multiplying by unitsPerPixel converts them to
        // local units.
        float unitsPerPixel = 1 / pixelsPerUnit;
        //Last 4 verts are always a new line... (\n)
        int vertCount = verts.Count - 4;

        // The first vertex is snapped to the pixel grid, and the same shift is applied to every
        // vertex, so the whole text moves together.
        Vector2 roundingOffset = new Vector2(verts[0].position.x, verts[0].position.y) * unitsPerPixel;
        roundingOffset = PixelAdjustPoint(roundingOffset) - roundingOffset;
        toFill.Clear();
        if (roundingOffset != Vector2.zero)
        {
            for (int i = 0; i < vertCount; ++i)
            {
                // i & 3 equals i % 4. The four corners of one glyph quad fill m_TempVerts, and the
                // quad is emitted when the fourth corner arrives.
                int tempVertsIndex = i & 3;
                m_TempVerts[tempVertsIndex] = verts[i];
                m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
                m_TempVerts[tempVertsIndex].position.x += roundingOffset.x;
                m_TempVerts[tempVertsIndex].position.y += roundingOffset.y;
                if (tempVertsIndex == 3)
                    toFill.AddUIVertexQuad(m_TempVerts);
            }
        }
        else
        {
            for (int i = 0; i < vertCount; ++i)
            {
                int tempVertsIndex = i & 3;
                m_TempVerts[tempVertsIndex] = verts[i];
                m_TempVerts[tempVertsIndex].position *= unitsPerPixel;
                if (tempVertsIndex == 3)
                    toFill.AddUIVertexQuad(m_TempVerts);
            }
        }

        m_DisableFontTextureRebuiltCallback = false;
    }

    /// <summary>
    /// 根据文本框大小截断文本
    /// </summary>
    /// <param name="originalText">原文本</param>
    /// <returns>截断后的文本</returns>
    private string GetOutputText(string originalText)
    {
        // Null font, null suffix or an empty line yields an empty string, and isTruncated is not
        // touched.
        if (font == null || suffix == null || string.IsNullOrEmpty(originalText))
            return string.Empty;

        float unitsPerPixel = 1 / pixelsPerUnit;
        Vector2 extents = rectTransform.rect.size;

        var settings = GetGenerationSettings(extents);
        // Only wrapping text is cut; with horizontal overflow the line is returned unchanged.
        if (settings.horizontalOverflow != HorizontalWrapMode.Wrap)
            return originalText;

        if (settings.resizeTextForBestFit)
        {
            settings.resizeTextForBestFit = false;
            settings.fontSize = settings.resizeTextMinSize;
        }
        settings.horizontalOverflow = HorizontalWrapMode.Overflow;

        if (suffixWidth <= 0)
        {
            cachedTextGenerator.Populate(suffix, settings);
            IList<UIVertex> verts_0 = cachedTextGenerator.verts;
            if (verts_0.Count >= 4)
            {
                // The width runs from the first vertex to the right-edge corner of the last glyph
                // quad, converted to local units.
                suffixWidth = (verts_0[verts_0.Count - 2].position.x - verts_0[0].position.x) * unitsPerPixel;
            }
        }

        // This is the room left for text once the suffix is reserved. Example: rect 200 wide,
        // suffix 30 gives 170.
        float txtWidth = GetComponent<RectTransform>().rect.size.x - suffixWidth;

        var outputText = originalText;
        string suffixTxt = suffix;

        // When the suffix alone is at least as wide as the rect, the suffix itself is cut to the
        // full width and no second suffix is added.
        if (txtWidth <= 0)
        {
            isTruncated = true;
            outputText = suffix;
            txtWidth += suffixWidth;
            suffixTxt = string.Empty;
        }


        cachedTextGenerator.Populate(outputText, settings);
        IList<UIVertex> verts = cachedTextGenerator.verts;
        //Last 4 verts are always a new line... (\n)
        int vertCount = verts.Count - 4;
        // 第1种情况 没有超出
        if (vertCount >= 4 && (verts[vertCount - 2].position.x - verts[0].position.x) * unitsPerPixel <= GetComponent<RectTransform>().rect.size.x)
        {
            // Reached when the line's full extent fits the whole rect width. The suffix space is
            // not reserved in this check, so the line is kept uncut.
            return outputText;
        }

        isTruncated = true;

        // Counts leading glyph quads whose right edge (verts[i + 1]) ends before txtWidth,
        // stopping at the first that does not. Example: txtWidth 170 with 20-wide glyphs passes
        // right edges 20 through 160 and stops at 180. visibleCount is then 8, and the first 8
        // characters plus the suffix are returned.
        int visibleCount = 0;
        // 第3种情况，超出
        for (int i = 0; i < vertCount; i += 4)
        {
            if ((verts[i + 1].position.x - verts[0].position.x) * unitsPerPixel < txtWidth)
            {
                visibleCount++;
            }
            else
            {
                break;
            }
        }
        return outputText.Substring(0, visibleCount) + suffixTxt;
    }
}
