// Stand-in for the LoopScrollRect library: the horizontal form, rows laid left to right.
namespace UnityEngine.UI
{
    public class LoopHorizontalScrollRect : LoopScrollRect
    {
        protected override float GetSize(RectTransform item)
        {
            return contentSpacing + (m_GridLayout != null ? m_GridLayout.cellSize.x : LayoutUtility.GetPreferredWidth(item));
        }

        protected override float GetDimension(Vector2 vector)
        {
            return vector.x;
        }

        protected override Vector2 GetVector(float value)
        {
            return new Vector2(value, 0f);
        }

        protected override void Awake()
        {
            base.Awake();
            directionSign = 1;
        }

        protected override bool UpdateItems(Bounds viewBounds, Bounds contentBounds)
        {
            bool changed = false;
            if (viewBounds.max.x > contentBounds.max.x - 1)
            {
                float size = NewItemAtEnd(false);
                if (size > 0)
                {
                    threshold = System.Math.Max(threshold, size * 1.1f);
                    changed = true;
                }
            }
            else if (viewBounds.max.x < contentBounds.max.x - threshold)
            {
                changed |= DeleteItemAtEnd() > 0;
            }
            if (viewBounds.min.x < contentBounds.min.x + 1)
            {
                float size = NewItemAtStart();
                if (size > 0)
                {
                    threshold = System.Math.Max(threshold, size * 1.1f);
                    changed = true;
                }
            }
            else if (viewBounds.min.x > contentBounds.min.x + threshold)
            {
                changed |= DeleteItemAtStart() > 0;
            }
            return changed;
        }
    }
}
