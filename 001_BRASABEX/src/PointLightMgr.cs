/*
 * Uploads child PointLight positions and one color to global shader properties. The color is
 * pointCol once process exceeds pointTrigger and black otherwise. Uploads are skipped when no
 * position moved and the color is unchanged.
 */
using UnityEngine;

public class PointLightMgr : MonoBehaviour
{

    public Color pointCol = new Color();

    Color _LastPointCol = Color.black;
    [Range(0, 1)]
    public float pointTrigger;
    PointLight[] points;

    Vector4[] lastVectors;
    Vector4[] pVectors;
    int len = 0;

    // Use this for initialization
    void Start()
    {

        // Lights are collected once, so children added later are ignored.
        points = transform.GetComponentsInChildren<PointLight>();

        len = points.Length;
        pVectors = new Vector4[len];
        lastVectors = new Vector4[len];
    }

    public void UpdatePointLight(float process)
    {
        int cnt = 0;
        for (int i = 0; i < len; i++)
        {
            // Vector3 converts to Vector4 with w set to 0.
            pVectors[i] = points[i].transform.position;
            // On the first call lastVectors is all zero, so a light at the origin counts as
            // unchanged.
            if(lastVectors[i].Equals(pVectors[i]))
            {
                cnt++;
            }
            lastVectors[i] = pVectors[i];
        }

        Color _PointColor = (process > pointTrigger) ? pointCol : new Color(0,0,0);
        // With no lights, len and cnt are both 0, so only a color change causes an upload.
        if (cnt == len && _PointColor == _LastPointCol)
            return;
        _LastPointCol = _PointColor;

        Shader.SetGlobalInt("_Points_Num", len);
        Shader.SetGlobalVectorArray("_Points", pVectors);

        Shader.SetGlobalColor("_PointColor", _PointColor);
    }
}
