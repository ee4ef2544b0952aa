/*
 * Vertical form of LoopScrollRect: these overrides measure items and positions along the y axis
 * and decide, on each update, whether to add or drop one row at the bottom and one at the top of
 * the content. Rows are kept only around the viewport. The shared threshold only grows, and it
 * sets how far the content may overhang the view before a row is removed.
 */
using XLua;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [DisallowMultipleComponent]
    [AddComponentMenu("UI/Loop Vertical Scroll Rect", 51)]
    public class LoopVerticalScrollRect : LoopScrollRect
    {
        public LoopVerticalScrollRect()
        { }

        /// <summary>
        /// An item's extent is the content spacing plus either the grid cell height or the item's
        /// preferred height; for example, spacing 10 with a 100-high cell gives 110.
        /// </summary>
        protected override float GetSize(RectTransform item)
        {
            float size = contentSpacing;
            if (m_GridLayout != null)
                size += m_GridLayout.cellSize.y;
            else
                size += LayoutUtility.GetPreferredHeight(item);
            return size;
        }

        protected override float GetDimension(Vector2 vector)
        {
            return vector.y;
        }

        protected override Vector2 GetVector(float value)
        {
            return new Vector2(0, value);
        }

        protected override void Awake()
        {
            base.Awake();

            // The scroll direction sign for the vertical case is assigned after base.Awake has
            // run.
            directionSign = -1;
            GridLayoutGroup layout = content.GetComponent<GridLayoutGroup>();
            if (layout != null && layout.constraint != GridLayoutGroup.Constraint.FixedColumnCount)
            {
            }
        }

        /// <summary>
        /// Each edge is handled on its own. A row is added when the viewport edge is within 1 unit
        /// of the content edge or past it, and a row is removed when the content overhangs that
        /// edge by more than threshold. The result is true when any row was added or removed.
        /// </summary>
        protected override bool UpdateItems(Bounds viewBounds, Bounds contentBounds)
        {
            bool changed = false;
            if (viewBounds.min.y < contentBounds.min.y + 1)
            {
                // add content to end
                float size = NewItemAtEnd(false);
                if (size > 0)
                {
                    // Threshold becomes 1.1 times the largest row added so far, so a row of 120
                    // makes it 132. A removal then needs an overhang larger than that row, which
                    // keeps a row from being removed and added again on alternate updates.
                    if (threshold < size)
                        threshold = size * 1.1f;
                    changed = true;
                }
            }
            else if (viewBounds.min.y > contentBounds.min.y + threshold)
            {
                // remove content from end
                float size = DeleteItemAtEnd();
                if (size > 0)
                    changed = true;
            }

            if (viewBounds.max.y > contentBounds.max.y - 1)
            {
                // add content to start
                float size = NewItemAtStart();
                if (size > 0)
                {
                    if (threshold < size)
                        threshold = size * 1.1f;
                    changed = true;
                }
            }
            else if (viewBounds.max.y < contentBounds.max.y - threshold)
            {
                // remove content from start
                float size = DeleteItemAtStart();
                if (size > 0)
                    changed = true;
            }
            return changed;
        }
    }
}
