/*
 * Component holding rect indices, colors and a mesh-clone flag, with no logic.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    public class CRenderSceneMergedMaterialInfo : MonoBehaviour
    {
        public int[] m_RectIndex;
        public Color32[] m_Color;
        public bool m_CloneMesh;
    }
}
