/*
 * Adds Unity's drop shadow over the outline mesh, then sets uv3.y to 1 on the first half of the
 * stream. That half holds the shadow copies Shadow.ModifyMesh places before the originals, and the
 * marker lets the shader tell them apart.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(ThickOutlineOpt))]
public class ThickOutlineOptShadow : Shadow
{
    private static List<UIVertex> m_VetexList = new List<UIVertex>();

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
            return;

        base.ModifyMesh(vh);

        m_VetexList.Clear();
        vh.GetUIVertexStream(m_VetexList);

        int vertCount = m_VetexList.Count / 2;
        for (int i = 0; i < vertCount; i++)
        {
            UIVertex v = m_VetexList[i];
            Vector2 v1 = v.uv3;
            v.uv3 = new Vector2(v1.x, 1.0f);
            m_VetexList[i] = v;
        }

        vh.Clear();
        vh.AddUIVertexTriangleStream(m_VetexList);
    }
}
