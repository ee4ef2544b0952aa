/*
 * A Shadow that works with OutlineOpt. It runs Unity's Shadow pass, which puts the offset shadow
 * copies in the first half of the stream, then sets uv3.y to 1 on that half and keeps uv3.x, so
 * the outline shader can tell shadow vertices apart.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(OutlineOpt))]
public class OutlineOptShadow : Shadow
{
    private static List<UIVertex> m_VetexList = new List<UIVertex>();

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive())
            return;

        base.ModifyMesh(vh);

        m_VetexList.Clear();
        vh.GetUIVertexStream(m_VetexList);

        int nHalfCount = m_VetexList.Count / 2;
        for (int i = 0; i < nHalfCount; ++i)
        {
            UIVertex vetex = m_VetexList[i];
            Vector2 vUV3 = vetex.uv3;
            vetex.uv3 = new UnityEngine.Vector2(vUV3.x, 1.0f);
            m_VetexList[i] = vetex;
        }

        vh.Clear();
        vh.AddUIVertexTriangleStream(m_VetexList);
    }
}
