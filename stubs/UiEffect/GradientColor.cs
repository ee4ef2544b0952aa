// Stand-in for the uGUI effect library (namespace UiEffect): GradientColor, a vertical two-colour gradient.
using UnityEngine;
using UnityEngine.UI;

namespace UiEffect
{
    [AddComponentMenu("UI/Effects/Gradient Color")]
    [RequireComponent(typeof(Graphic))]
    public class GradientColor : BaseMeshEffect
    {
        [SerializeField] Color m_ColorTop = Color.white;
        [SerializeField] Color m_ColorBottom = Color.black;

        public Color colorTop
        {
            get { return m_ColorTop; }
            set { m_ColorTop = value; Refresh(); }
        }

        public Color colorBottom
        {
            get { return m_ColorBottom; }
            set { m_ColorBottom = value; Refresh(); }
        }

        void Refresh()
        {
            if (graphic != null)
            {
                graphic.SetVerticesDirty();
            }
        }

        // Each vertex's colour is multiplied by the gradient colour at its height, bottom colour at the lowest vertex.
        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive() || vh.currentVertCount == 0)
            {
                return;
            }
            UIVertex v = new UIVertex();
            float min = float.MaxValue, max = float.MinValue;
            for (int i = 0; i < vh.currentVertCount; i++)
            {
                vh.PopulateUIVertex(ref v, i);
                min = Mathf.Min(min, v.position.y);
                max = Mathf.Max(max, v.position.y);
            }
            float height = max - min;
            for (int i = 0; i < vh.currentVertCount; i++)
            {
                vh.PopulateUIVertex(ref v, i);
                float t = height > 0f ? (v.position.y - min) / height : 1f;
                v.color = (Color)v.color * Color.Lerp(m_ColorBottom, m_ColorTop, t);
                vh.SetUIVertex(v, i);
            }
        }
    }
}
