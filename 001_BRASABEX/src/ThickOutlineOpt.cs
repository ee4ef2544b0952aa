/*
 * Draws a thick outline around UI text in one extra pass. ModifyMesh copies every glyph triangle,
 * colors the copies with OutlineColor, and grows each copy by OutlineWidth units on all sides,
 * widening its atlas UVs to match. The copies come first in the vertex stream, so they sit under
 * the unchanged originals. Per vertex, uv1 and uv2 carry the glyph's original atlas rectangle and
 * uv3 carries a marker, which is why Awake both swaps in the outline shader and turns on those
 * canvas channels. Font texel size, screen scale, color and width are pushed to the material after
 * each mesh rebuild.
 */
using System.Collections.Generic;
using BRASABEX.Engine;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[ReflectionUse]
public class ThickOutlineOpt : BaseMeshEffect
{
    private const string                     SHADER_NAME             = "Uno/UI/ThickOutlineOpt";

    public static readonly int               SCREEN_WIDTH            = 1920;
    public static readonly int               SCREEN_HEIGHT           = 1080;

    public              Color                OutlineColor            = Color.white;
    /// <summary>
    /// Outline growth in mesh units, applied to each side of every glyph copy and also sent to the
    /// shader.
    /// </summary>
    [Range(0, 50)]
    public              int                  OutlineWidth;

    /// <summary>
    /// Scratch vertex buffer shared by all instances to avoid allocating on every rebuild; it is
    /// cleared at the start of every ModifyMesh.
    /// </summary>
    private static      List<UIVertex>       m_VetexList             = new List<UIVertex>();

    public Color effectColor
    {
        get { return OutlineColor; }
        // Setting a new color updates the material and also marks the vertices dirty, because
        // ModifyMesh bakes the outline color into vertex colors. Assigning an equal color does
        // nothing.
        set
        {
            if (OutlineColor != value)
            {
                OutlineColor = value;
                _RefreshMaterialProperty();
                graphic.SetVerticesDirty();
            }
        }
    }

    /// <summary>
    /// Last screen size and its scale, cached across all instances so the ratio is recomputed only
    /// when the resolution changes.
    /// </summary>
    private static int                      _cachedWidth            = 0;
    private static int                      _cachedHeight           = 0;
    private static float                    _cachedWidthRatio;
    private static float                    _cachedHeightRatio;

    private                 Text            _text;

    protected override void Awake()
    {
        base.Awake();
        AddMaterial();
    }

    public void AddMaterial()
    {
        // Each component gets its own new material using the outline shader, but only when the
        // graphic already has a material with a shader.
        if (graphic != null && graphic.material != null && graphic.material.shader != null)
        {
            Shader shader = Shader.Find(SHADER_NAME);
            graphic.material = new Material(shader);
        }

        // The canvas strips extra UV channels unless they are enabled, so TexCoord1 to TexCoord3
        // are switched on here. Without them the shader would not receive the rectangle or the
        // marker written in _SetNewPosAndUV.
        if (graphic.canvas)
        {
            var areAdditionalShaderChannelsFlagsSet =
                (graphic.canvas.additionalShaderChannels & AdditionalCanvasShaderChannels.TexCoord1) ==
                AdditionalCanvasShaderChannels.TexCoord1;
            if (!areAdditionalShaderChannelsFlagsSet)
            {
                graphic.canvas.additionalShaderChannels |= AdditionalCanvasShaderChannels.TexCoord1;
            }

            areAdditionalShaderChannelsFlagsSet = (graphic.canvas.additionalShaderChannels & AdditionalCanvasShaderChannels.TexCoord2) == AdditionalCanvasShaderChannels.TexCoord2;
            if (!areAdditionalShaderChannelsFlagsSet)
            {
                graphic.canvas.additionalShaderChannels |= AdditionalCanvasShaderChannels.TexCoord2;
            }

            areAdditionalShaderChannelsFlagsSet = (graphic.canvas.additionalShaderChannels & AdditionalCanvasShaderChannels.TexCoord3) == AdditionalCanvasShaderChannels.TexCoord3;
            if (!areAdditionalShaderChannelsFlagsSet)
            {
                graphic.canvas.additionalShaderChannels |= AdditionalCanvasShaderChannels.TexCoord3;
            }
        }
    }

    private void _RefreshMaterialProperty()
    {
        // Works only on a Text, and only while the graphic still uses the outline shader, so these
        // material values are never written to some other shader.
        if (_text == null)
        {
            _text = GetComponent<Text>();
        }
        if (_text == null)
        {
            return;
        }

        if (graphic)
        {
            var m = graphic.material;
            if (m != null && m.shader != null && m.shader.name == SHADER_NAME)
            {
                Font font = _text.font;
                if (font != null && font.material != null && font.material.mainTexture != null)
                {
                    Vector2 texSize = new Vector2(_text.font.material.mainTexture.width,
                        _text.font.material.mainTexture.height);
                    // Sends the font atlas pixel size plus the screen scale: a 1024 by 512 atlas
                    // at a scale of 0.75 gives (1/1024, 1/512, 0.75, 0.75).
                    if (texSize.x > 0 && texSize.y > 0)
                    {
                        float outlineWidthRatio, outlineHeightRatio;
                        RetriveCacheRatio(Screen.width, Screen.height, out outlineWidthRatio,
                            out outlineHeightRatio);
                        m.SetVector("_FontTex_PixelSize",
                            new Vector4(1.0f / (float) texSize.x, 1.0f / (float) texSize.y, outlineWidthRatio,
                                outlineHeightRatio));
                        m.SetFloat("_Text_Alpha", _text.color.a);
                    }
                }

                // Color and width are written even when the font texture is not available.
                m.SetColor("_OutlineColor", OutlineColor);
                m.SetInt("_OutlineWidth", OutlineWidth);
            }
        }
    }

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
        {
            return;
        }
        m_VetexList.Clear();
        vh.GetUIVertexStream(m_VetexList);

        var nCount = m_VetexList.Count;
        // With a zero offset this appends an untouched copy of each vertex and recolors the
        // originals in place, so the list doubles. Indices below nCount become the outline, and
        // the rest keep the text's own colors.
        ApplyOutline(m_VetexList, OutlineColor, 0, nCount, 0, 0);
        // Only the first nCount vertices, the outline half, are grown.
        SetupOutlineParameter(0, nCount);
        vh.Clear();
        vh.AddUIVertexTriangleStream(m_VetexList);
        _RefreshMaterialProperty();
    }

    private void SetupOutlineParameter(int start, int end)
    {
        // Walks whole triangles only: i stops at end minus 3, so a trailing group of fewer than
        // three vertices is left as is.
        for (int i = start, count = end - 3; i <= count; i += 3)
        {
            UIVertex v1 = m_VetexList[i];
            UIVertex v2 = m_VetexList[i + 1];
            UIVertex v3 = m_VetexList[i + 2];

            float minx = _Min(v1.position.x, v2.position.x, v3.position.x);
            float miny = _Min(v1.position.y, v2.position.y, v3.position.y);
            float maxx = _Max(v1.position.x, v2.position.x, v3.position.x);
            float maxy = _Max(v1.position.y, v2.position.y, v3.position.y);

            Vector2 posCenter = new Vector2(minx + maxx, miny + maxy) * 0.5f;

            Vector2 triangleDirX, triangleDirY, uvDirX, uvDirY;
           Vector2 v1Pos = v1.position;
            Vector2 v2Pos = v2.position;
            Vector2 v3Pos = v3.position;
            // The edge whose direction lies closer to horizontal becomes the X axis, with its UV
            // delta, and the other edge becomes the Y axis. This way the axes follow the glyph
            // whichever way the triangle's vertices run.
            if (Mathf.Abs(Vector2.Dot(
                    (v2Pos - v1Pos).normalized,
                    Vector2.right)) >
                Mathf.Abs(Vector2.Dot(
                    (v3Pos - v2Pos).normalized,
                    Vector2.right)))
            {
                triangleDirX = v2Pos - v1Pos;
                triangleDirY = v3Pos - v2Pos;
                uvDirX = v2.uv0 - v1.uv0;
                uvDirY = v3.uv0 - v2.uv0;
            }
            else
            {
                triangleDirX = v3Pos - v2Pos;
                triangleDirY = v2Pos - v1Pos;
                uvDirX = v3.uv0 - v2.uv0;
                uvDirY = v2.uv0 - v1.uv0;
            }

            // Original atlas rectangle of the triangle, taken before growing and handed to every
            // vertex through uv1 and uv2.
            Vector2 UvOriginMin = _Min(v1.uv0, v2.uv0, v3.uv0);
            Vector2 UvOriginMax = _Max(v1.uv0, v2.uv0, v3.uv0);
            Vector4 uvOriginMaxMin = new Vector4(UvOriginMin.x, UvOriginMin.y, UvOriginMax.x, UvOriginMax.y);

            v1 = _SetNewPosAndUV(v1, OutlineWidth, posCenter, triangleDirX, triangleDirY, uvDirX, uvDirY,
                uvOriginMaxMin);
            v2 = _SetNewPosAndUV(v2, OutlineWidth, posCenter, triangleDirX, triangleDirY, uvDirX, uvDirY,
                uvOriginMaxMin);
            v3 = _SetNewPosAndUV(v3, OutlineWidth, posCenter, triangleDirX, triangleDirY, uvDirX, uvDirY,
                uvOriginMaxMin);

            m_VetexList[i] = v1;
            m_VetexList[i + 1] = v2;
            m_VetexList[i + 2] = v3;
        }
    }

    private static UIVertex _SetNewPosAndUV(UIVertex pVertex, int pOutLineWidth, Vector2 pPosCenter
    , Vector2 pTriangleX, Vector2 pTriangleY, Vector2 pUVX, Vector2 pUVY, Vector4 pUVOrigin)
    {
        Vector3 resultPos = pVertex.position;
            // Each vertex moves OutlineWidth away from the triangle's centre on both axes. With a
            // width of 3, a vertex right of and above centre moves by (+3, +3), and one left of
            // and below centre moves by (-3, -3).
            int outwidth = pVertex.position.x > pPosCenter.x ? pOutLineWidth : -pOutLineWidth;
            int outheight = pVertex.position.y > pPosCenter.y ? pOutLineWidth : -pOutLineWidth;
            resultPos.x += outwidth;
            resultPos.y += outheight;
            pVertex.position = resultPos;

            Vector2 uv = pVertex.uv0;
            // Shifts the UV by the UV change per unit of position along each axis times the
            // positional shift, flipping the sign when the edge runs left or down. For an X edge
            // 20 units long that spans 0.02 in UV, a shift of 3 adds 0.003.
            uv += pUVX / pTriangleX.magnitude * outwidth *
                ((Vector2.Dot(pTriangleX, Vector2.right) > 0) ? 1 : -1);
            uv += pUVY / pTriangleY.magnitude * outheight *
                ((Vector2.Dot(pTriangleY, Vector2.up) > 0) ? 1 : -1);
            pVertex.uv0 = uv;

            pVertex.uv1 = new Vector2(pUVOrigin.x, pUVOrigin.y);
            pVertex.uv2 = new Vector2(pUVOrigin.z, pUVOrigin.w);
            // uv3 of (1, 0) marks outline vertices; ThickOutlineOptShadow later sets its y to 1 on
            // shadow copies.
            pVertex.uv3 = new Vector2(1.0f, 0.0f);

        return pVertex;
    }

    private static float _Min(float pA, float pB, float pC)
    {
        return Mathf.Min(Mathf.Min(pA, pB), pC);
    }

    private static float _Max(float pA, float pB, float pC)
    {
        return Mathf.Max(Mathf.Max(pA, pB), pC);
    }

    private static Vector2 _Min(Vector2 pA, Vector2 pB, Vector2 pC)
    {
        return new Vector2(_Min(pA.x, pB.x, pC.x), _Min(pA.y, pB.y, pC.y));
    }

    private static Vector2 _Max(Vector2 pA, Vector2 pB, Vector2 pC)
    {
        return new Vector2(_Max(pA.x, pB.x, pC.x), _Max(pA.y, pB.y, pC.y));
    }

    private void ApplyShadowZeroAlloc(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
    {
        var neededCpacity = verts.Count + end - start;
        if (verts.Capacity < neededCpacity)
        {
            verts.Capacity = neededCpacity;
        }

        for (int i = start; i < end; ++i)
        {
            UIVertex v = verts[i];
            verts.Add(v);

            Vector3 v1 = v.position;
            v1.x += x;
            v1.y += y;
            v.position = v1;

            Color32 v2 = color;
            v.color = v2;
            verts[i] = v;
        }
    }

    private void ApplyOutline(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
    {
        ApplyShadowZeroAlloc(verts, color, start, end, x, y);
    }

    private void RetriveCacheRatio(int width, int height, out float widthRatio, out float heightRatio)
    {
        if (_cachedWidth == width && _cachedHeight == height)
        {
            widthRatio = _cachedWidthRatio;
            heightRatio = _cachedHeightRatio;
        }
        else
        {
            // Picks the limiting axis against 16:9. A 1440 by 1080 screen is narrower, so the
            // scale is 1440/1920 = 0.75; a 2560 by 1080 screen is wider, so the scale is 1080/1080
            // = 1. Both ratios get the same value.
            float resolutionRatio = SCREEN_WIDTH * 1.0f / SCREEN_HEIGHT;
            float screenRatio = width * 1.0f / height;

            if (resolutionRatio >= screenRatio)
            {
                _cachedWidthRatio = _cachedHeightRatio = width * 1.0f / SCREEN_WIDTH;
            }
            else
            {
                _cachedWidthRatio = _cachedHeightRatio = height * 1.0f / SCREEN_HEIGHT;
            }

            widthRatio = _cachedWidthRatio;
            heightRatio = _cachedHeightRatio;
            _cachedWidth = width;
            _cachedHeight = height;
        }
    }
}
