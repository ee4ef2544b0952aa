/*
 * Draws an outline around uGUI Text with a shader instead of extra glyph copies. ModifyMesh
 * doubles the vertex stream, turns the first half into outline-coloured triangles and then
 * enlarges each of those triangles outward by OutlineWidth pixels. Their UVs are shifted to match,
 * and the glyph's original atlas rectangle is written into uv1 and uv2. AddMaterial, run in Awake,
 * gives the text its own material with the outline shader and switches on the canvas channels that
 * carry uv1 to uv3. After every rebuild, _RefreshMaterialProperty pushes the font texel size,
 * screen scale, alpha, colour and width to that material.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// 支持描边 阴影叠加
/// </summary>
[ReflectionUse]
public class OutlineOpt : BaseMeshEffect
{
    public Color OutlineColor = Color.white;
    /// <summary>
    /// The distance each enlarged vertex moves on both x and y. Changing this field does not mark
    /// the mesh dirty by itself.
    /// </summary>
    [Range(0, 10)] public int OutlineWidth = 0;

    /// <summary>
    /// The setter does nothing when the colour is unchanged. Otherwise it updates the material and
    /// marks the vertices dirty so that ModifyMesh rebuilds the mesh with the new outline colour.
    /// </summary>
    public Color effectColor
    {
        get { return OutlineColor; }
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

    private const string SHADER_NAME = "Uno/UI/OutlineOpt";
    public static readonly int SCREEN_WIDTH = 1920;
    public static readonly int SCREEN_HEIGHT = 1080;
    private Text _text = null;
    /// <summary>
    /// This list is shared by every instance and is only valid inside a single ModifyMesh call,
    /// where it is cleared, filled and written back.
    /// </summary>
    private static List<UIVertex> m_VetexList = new List<UIVertex>();
    private static int _cachedWidth = 0;
    private static int _cachedHeight = 0;
    /// <summary>
    /// These ratios are cached per screen size and shared by all instances, so they are computed
    /// again only when the width or height changes.
    /// </summary>
    private static float _cachedWidthRatio = 0f;
    private static float _cachedHeightRatio = 0f;

    protected override void Awake()
    {
        base.Awake();
        AddMaterial();
    }

    /// <summary>
    /// A new Material is created for each component, so the per-text values set later do not leak
    /// onto other texts that share the original material.
    /// </summary>
    public void AddMaterial()
    {
        if (graphic != null && graphic.material != null && graphic.material.shader != null)
        {
            Shader shader = Shader.Find(SHADER_NAME);
            graphic.material = new Material(shader);
        }
        // uGUI strips uv1 to uv3 unless the canvas asks for them, so each missing channel is OR-ed
        // in and the values written in _SetNewPosAndUV reach the shader.
        if (graphic.canvas)
        {
            AdditionalCanvasShaderChannels flag = graphic.canvas.additionalShaderChannels;
            if ((flag & AdditionalCanvasShaderChannels.TexCoord1) != AdditionalCanvasShaderChannels.TexCoord1)
            {
                graphic.canvas.additionalShaderChannels |= AdditionalCanvasShaderChannels.TexCoord1;
            }

            if ((flag & AdditionalCanvasShaderChannels.TexCoord2) != AdditionalCanvasShaderChannels.TexCoord2)
            {
                graphic.canvas.additionalShaderChannels |= AdditionalCanvasShaderChannels.TexCoord2;
            }

            if ((flag & AdditionalCanvasShaderChannels.TexCoord3) != AdditionalCanvasShaderChannels.TexCoord3)
            {
                graphic.canvas.additionalShaderChannels |= AdditionalCanvasShaderChannels.TexCoord3;
            }
        }
    }

    private void _RefreshMaterialProperty()
    {
        // The Text is looked up once and cached. Without a Text component nothing is pushed to the
        // material.
        if (null == _text)
        {
            _text = GetComponent<Text>();
        }

        if (_text == null)
        {
            return;
        }

        if (graphic)
        {
            Material mat = graphic.material;

            // Properties are written only when the material uses the outline shader, so a material
            // that was swapped out is left untouched.
            if (mat != null && mat.shader != null && mat.shader.name == SHADER_NAME)
            {
                Font font = _text.font;

                if (font != null && font.material != null && font.material.mainTexture != null)
                {
                    Vector2 size = new Vector2(_text.font.material.mainTexture.width, _text.font.material.mainTexture.height);

                    if (size.x > 0.0f && size.y > 0.0f)
                    {
                        float wRatio, hRatio;
                        RetriveCacheRatio(Screen.width, Screen.height, out wRatio, out hRatio);
                        // Texel size is the inverse of the atlas size; for example, a 1024x512
                        // font texture gives (0.000977, 0.00195), followed by the screen scale
                        // ratios in z and w.
                        mat.SetVector("_FontTex_PixelSize", new Vector4(1.0f / size.x, 1.0f / size.y, wRatio, hRatio));
                        mat.SetFloat("_Text_Alpha", _text.color.a);
                    }
                }

                mat.SetColor("_OutlineColor", OutlineColor);
                mat.SetInt("_OutlineWidth", OutlineWidth);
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

        int vertCount = m_VetexList.Count;

        // outline
        ApplyOutline(m_VetexList, (Color32)OutlineColor, 0, vertCount, 0.0f, 0.0f);
        SetupOutlineParameter(0, vertCount);

        vh.Clear();
        vh.AddUIVertexTriangleStream(m_VetexList);

        _RefreshMaterialProperty();
    }

    private void SetupOutlineParameter(int start, int end)
    {
        // The stream is walked three vertices at a time. Stopping at end - 3 keeps a trailing
        // partial triangle from being read.
        for (int i = start, count = end - 3; i <= count; i += 3)
        {
            UIVertex v1 = m_VetexList[i];
            UIVertex v2 = m_VetexList[i + 1];
            UIVertex v3 = m_VetexList[i + 2];

            float minPosX = _Min(v1.position.x, v2.position.x, v3.position.x);
            float minPosY = _Min(v1.position.y, v2.position.y, v3.position.y);
            float maxPosX = _Max(v1.position.x, v2.position.x, v3.position.x);
            float maxPosY = _Max(v1.position.y, v2.position.y, v3.position.y);
            Vector2 posCenter = new Vector2(minPosX + maxPosX, minPosY + maxPosY) * 0.5f;

            Vector2 triangleX, triangleY;
            Vector2 uvX, uvY;
            Vector2 pos0 = (Vector2)v1.position;
            Vector2 pos1 = (Vector2)v2.position;
            Vector2 pos2 = (Vector2)v3.position;
            // Whichever edge lies closer to horizontal becomes the x edge and the other becomes
            // the y edge. Their UV deltas are taken in the same vertex order, so each gives the UV
            // change along that screen axis.
            if (Mathf.Abs(Vector2.Dot((pos1 - pos0).normalized, Vector2.right)) > Mathf.Abs(Vector2.Dot((pos2 - pos1).normalized, Vector2.right)))
            {
                triangleX = pos1 - pos0;
                triangleY = pos2 - pos1;
                uvX = v2.uv0 - v1.uv0;
                uvY = v3.uv0 - v2.uv0;
            }
            else
            {
                triangleX = pos2 - pos1;
                triangleY = pos1 - pos0;
                uvX = v3.uv0 - v2.uv0;
                uvY = v2.uv0 - v1.uv0;
            }

            // The triangle's UV bounds, min in x and y and max in z and w, are kept before the UVs
            // are shifted.
            Vector2 uvMin = _Min(v1.uv0, v2.uv0, v3.uv0);
            Vector2 uvMax = _Max(v1.uv0, v2.uv0, v3.uv0);
            Vector4 uvOrigin = new Vector4(uvMin.x, uvMin.y, uvMax.x, uvMax.y);

            v1 = _SetNewPosAndUV(v1, OutlineWidth, posCenter, triangleX, triangleY, uvX, uvY, uvOrigin);
            v2 = _SetNewPosAndUV(v2, OutlineWidth, posCenter, triangleX, triangleY, uvX, uvY, uvOrigin);
            v3 = _SetNewPosAndUV(v3, OutlineWidth, posCenter, triangleX, triangleY, uvX, uvY, uvOrigin);

            m_VetexList[i] = v1;
            m_VetexList[i + 1] = v2;
            m_VetexList[i + 2] = v3;
        }
    }

    /// <summary>
    /// The vertex moves OutlineWidth pixels away from the triangle centre on each axis. For
    /// example, with width 2, a vertex right of and above the centre moves by (+2, +2).
    /// </summary>
    private static UIVertex _SetNewPosAndUV(UIVertex pVertex, int pOutLineWidth, Vector2 pPosCenter, Vector2 pTriangleX, Vector2 pTriangleY, Vector2 pUVX, Vector2 pUVY, Vector4 pUVOrigin)
    {
        Vector3 newPos = pVertex.position;
        int xDir = (newPos.x > pPosCenter.x ? pOutLineWidth : -pOutLineWidth);
        int yDir = (newPos.y > pPosCenter.y ? pOutLineWidth : -pOutLineWidth);
        newPos.x += xDir;
        newPos.y += yDir;
        pVertex.position = newPos;

        Vector2 newUV = pVertex.uv0;
        // The UV shift is the UV change per pixel along the edge multiped by the pixel move. The
        // sign is flipped when the edge points left or down. For example, an edge of (20, 0) with
        // a uvX of (0.02, 0) and xDir 2 adds 0.002 to u.
        newUV += (pUVX / pTriangleX.magnitude * xDir) * (Vector2.Dot(pTriangleX, Vector2.right) > 0.0f ? 1 : -1);
        newUV += (pUVY / pTriangleY.magnitude * yDir) * (Vector2.Dot(pTriangleY, Vector2.up) > 0.0f ? 1 : -1);
        pVertex.uv0 = newUV;

        // custom define the origin of UV1
        // x, y for a UV pair; z, w for another UV pair;
        pVertex.uv1 = new Vector2(pUVOrigin.x, pUVOrigin.y);  
        // the origin of UV2
        pVertex.uv2 = new Vector2(pUVOrigin.z, pUVOrigin.w); 

        // Every enlarged vertex gets uv3 (1, 0). The appended glyph copies keep their own uv3,
        // which lets the shader tell the two apart.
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

    /// <summary>
    /// Each vertex in the range is appended unchanged, and the original slot is then offset and
    /// recoloured. Capacity is raised once beforehand, so Add does not reallocate inside the loop.
    /// </summary>
    private void ApplyShadowZeroAlloc(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
    {
        int neededCpacity = verts.Count + end - start;
        if (verts.Capacity < neededCpacity)
            verts.Capacity = neededCpacity;

        for (int i = start; i < end; ++i)
        {
            UIVertex vt = verts[i];
            verts.Add(vt);
            Vector3 v = vt.position;
            v.x += x;
            v.y += y;
            vt.position = v;
            Color32 newColor = color;
            vt.color = newColor;
            verts[i] = vt;
        }
    }

    private void ApplyOutline(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
    {
        ApplyShadowZeroAlloc(verts, color, start, end, x, y);
    }

    /// <summary>
    /// 获取ui缩放比例
    /// </summary>
    /// <param name="width">当前分辨率的宽度</param>
    /// <param name="height">当前分辨率的高度</param>
    /// <param name="widthRatio">宽度缩放比例</param>
    /// <param name="heightRatio">高度缩放比例</param>
    private void RetriveCacheRatio(int width, int height, out float widthRatio, out float heightRatio)
    {
        // Scale follows the design size of 1920x1080. If the screen is as wide as that aspect or
        // narrower, the width ratio is used for both axes, so 1280x1024 gives 0.667. If it is
        // wider, the height ratio is used, so 2560x1080 gives 1.0.
        if (_cachedWidth != width || _cachedHeight != height)
        {
            float designRatio   = (float)SCREEN_WIDTH / (float)SCREEN_HEIGHT;
            float currentRatio  = (float)width / (float)height;
            if (designRatio >= currentRatio)
            {
                _cachedWidthRatio = (float)width / (float)SCREEN_WIDTH;
                _cachedHeightRatio = _cachedWidthRatio;
            }
            else
            {
                _cachedHeightRatio = (float)height / (float)SCREEN_HEIGHT;
                _cachedWidthRatio = _cachedHeightRatio;
            }

            widthRatio = _cachedWidthRatio;
            heightRatio = _cachedHeightRatio;

            _cachedWidth = width;
            _cachedHeight = height;
        }
        else
        {
            widthRatio = _cachedWidthRatio;
            heightRatio = _cachedHeightRatio;
        }
    }
}
