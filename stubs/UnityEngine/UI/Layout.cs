// Stand-in for the Unity engine: the UI layout system (layout elements, groups, fitters, LayoutRebuilder, LayoutUtility).
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
        void CalculateLayoutInputHorizontal();
        void CalculateLayoutInputVertical();
        float minWidth { get; }
        float preferredWidth { get; }
        float flexibleWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        float flexibleHeight { get; }
        int layoutPriority { get; }
    }

    public interface ILayoutController
    {
        void SetLayoutHorizontal();
        void SetLayoutVertical();
    }

    public interface ILayoutGroup : ILayoutController { }
    public interface ILayoutSelfController : ILayoutController { }

    public interface ILayoutIgnorer
    {
        bool ignoreLayout { get; }
    }

    [RequireComponent(typeof(RectTransform))]
    public class LayoutElement : UIBehaviour, ILayoutElement, ILayoutIgnorer
    {
        [SerializeField] private bool m_IgnoreLayout;
        [SerializeField] private float m_MinWidth = -1f;
        [SerializeField] private float m_MinHeight = -1f;
        [SerializeField] private float m_PreferredWidth = -1f;
        [SerializeField] private float m_PreferredHeight = -1f;
        [SerializeField] private float m_FlexibleWidth = -1f;
        [SerializeField] private float m_FlexibleHeight = -1f;
        [SerializeField] private int m_LayoutPriority = 1;

        public virtual bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; SetDirty(); } }
        public virtual float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; SetDirty(); } }
        public virtual float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; SetDirty(); } }
        public virtual float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; SetDirty(); } }
        public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; SetDirty(); } }
        public virtual float flexibleWidth { get { return m_FlexibleWidth; } set { m_FlexibleWidth = value; SetDirty(); } }
        public virtual float flexibleHeight { get { return m_FlexibleHeight; } set { m_FlexibleHeight = value; SetDirty(); } }
        public virtual int layoutPriority { get { return m_LayoutPriority; } set { m_LayoutPriority = value; SetDirty(); } }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }

        /// <summary>
        /// Nothing in this stub calls this from enable, disable or a parent change, whereas Unity's
        /// LayoutElement marks the layout dirty on each of those.
        /// </summary>
        protected void SetDirty()
        {
            if (IsActive())
            {
                LayoutRebuilder.MarkLayoutForRebuild(transform as RectTransform);
            }
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
    {
        [SerializeField] protected RectOffset m_Padding = new RectOffset();
        [SerializeField] protected TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;

        readonly List<RectTransform> m_RectChildren = new List<RectTransform>();
        readonly Vector2[] m_Min = new Vector2[1], m_Preferred = new Vector2[1], m_Flexible = new Vector2[1];

        public RectOffset padding { get { return m_Padding; } set { m_Padding = value; SetDirty(); } }
        public TextAnchor childAlignment { get { return m_ChildAlignment; } set { m_ChildAlignment = value; SetDirty(); } }

        protected RectTransform rectTransform { get { return transform as RectTransform; } }
        protected List<RectTransform> rectChildren { get { return m_RectChildren; } }

        public virtual float minWidth { get { return m_Min[0].x; } }
        public virtual float preferredWidth { get { return m_Preferred[0].x; } }
        public virtual float flexibleWidth { get { return m_Flexible[0].x; } }
        public virtual float minHeight { get { return m_Min[0].y; } }
        public virtual float preferredHeight { get { return m_Preferred[0].y; } }
        public virtual float flexibleHeight { get { return m_Flexible[0].y; } }
        public virtual int layoutPriority { get { return 0; } }

        public virtual void CalculateLayoutInputHorizontal()
        {
            m_RectChildren.Clear();
            foreach (Transform child in transform)
            {
                RectTransform rt = child as RectTransform;
                if (rt == null || !rt.gameObject.activeInHierarchy)
                {
                    continue;
                }
                ILayoutIgnorer ignorer = rt.GetComponent<ILayoutIgnorer>();
                Behaviour b = ignorer as Behaviour;
                if (ignorer == null || !ignorer.ignoreLayout || (b != null && !b.isActiveAndEnabled))
                {
                    m_RectChildren.Add(rt);
                }
            }
        }

        public abstract void CalculateLayoutInputVertical();
        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();

        protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
        {
            m_Min[0][axis] = totalMin;
            m_Preferred[0][axis] = totalPreferred;
            m_Flexible[0][axis] = totalFlexible;
        }

        protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
        {
            float required = requiredSpaceWithoutPadding + (axis == 0 ? padding.horizontal : padding.vertical);
            float available = rectTransform.rect.size[axis];
            float surplus = available - required;
            float alignment = axis == 0 ? ((int)childAlignment % 3) * 0.5f : ((int)childAlignment / 3) * 0.5f;
            return (axis == 0 ? padding.left : padding.top) + surplus * alignment;
        }

        // Places a child from the parent's left (axis 0) or top (axis 1) edge.
        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
        {
            if (rect == null)
            {
                return;
            }
            float anchor = axis == 0 ? 0f : 1f;
            Vector2 min = rect.anchorMin, max = rect.anchorMax, delta = rect.sizeDelta, p = rect.anchoredPosition;
            min[axis] = anchor;
            max[axis] = anchor;
            delta[axis] = size;
            p[axis] = axis == 0 ? pos + size * rect.pivot.x : -pos - size * (1f - rect.pivot.y);
            rect.anchorMin = min;
            rect.anchorMax = max;
            rect.sizeDelta = delta;
            rect.anchoredPosition = p;
        }

        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos)
        {
            if (rect != null)
            {
                SetChildAlongAxis(rect, axis, pos, rect.rect.size[axis]);
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetDirty();
        }

        protected override void OnDisable()
        {
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
            base.OnDisable();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            SetDirty();
        }

        protected virtual void OnTransformChildrenChanged()
        {
            SetDirty();
        }

        protected void SetProperty<T>(ref T currentValue, T newValue)
        {
            if (!EqualityComparer<T>.Default.Equals(currentValue, newValue))
            {
                currentValue = newValue;
                SetDirty();
            }
        }

        protected void SetDirty()
        {
            if (IsActive())
            {
                LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
            }
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        [SerializeField] protected float m_Spacing;
        [SerializeField] protected bool m_ChildForceExpandWidth = true;
        [SerializeField] protected bool m_ChildForceExpandHeight = true;
        [SerializeField] protected bool m_ChildControlWidth = true;
        [SerializeField] protected bool m_ChildControlHeight = true;

        public float spacing { get { return m_Spacing; } set { SetProperty(ref m_Spacing, value); } }
        public bool childForceExpandWidth { get { return m_ChildForceExpandWidth; } set { SetProperty(ref m_ChildForceExpandWidth, value); } }
        public bool childForceExpandHeight { get { return m_ChildForceExpandHeight; } set { SetProperty(ref m_ChildForceExpandHeight, value); } }
        public bool childControlWidth { get { return m_ChildControlWidth; } set { SetProperty(ref m_ChildControlWidth, value); } }
        public bool childControlHeight { get { return m_ChildControlHeight; } set { SetProperty(ref m_ChildControlHeight, value); } }

        protected void CalcAlongAxis(int axis, bool isVertical)
        {
            float pad = axis == 0 ? padding.horizontal : padding.vertical;
            bool control = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight;
            bool along = (axis == 1) == isVertical;
            float totalMin = pad, totalPreferred = pad, totalFlexible = 0f;
            for (int i = 0; i < rectChildren.Count; i++)
            {
                float min, preferred, flexible;
                // Unlike Unity, childForceExpand does not raise a child's flexible size to at
                // least 1 here, so the flexible total reported for the group leaves it out.
                GetChildSizes(rectChildren[i], axis, control, out min, out preferred, out flexible);
                if (along)
                {
                    float gap = i > 0 ? spacing : 0f;
                    totalMin += min + gap;
                    totalPreferred += preferred + gap;
                    totalFlexible += flexible;
                }
                else
                {
                    totalMin = Mathf.Max(min + pad, totalMin);
                    totalPreferred = Mathf.Max(preferred + pad, totalPreferred);
                    totalFlexible = Mathf.Max(flexible, totalFlexible);
                }
            }
            SetLayoutInputForAxis(totalMin, Mathf.Max(totalMin, totalPreferred), totalFlexible, axis);
        }

        protected void SetChildrenAlongAxis(int axis, bool isVertical)
        {
            float size = rectTransform.rect.size[axis];
            bool control = axis == 0 ? m_ChildControlWidth : m_ChildControlHeight;
            bool expand = axis == 0 ? m_ChildForceExpandWidth : m_ChildForceExpandHeight;
            float alignment = axis == 0 ? ((int)childAlignment % 3) * 0.5f : ((int)childAlignment / 3) * 0.5f;
            float pad = axis == 0 ? padding.horizontal : padding.vertical;
            if ((axis == 1) != isVertical)
            {
                float inner = size - pad;
                foreach (RectTransform child in rectChildren)
                {
                    float min, preferred, flexible;
                    GetChildSizes(child, axis, control, out min, out preferred, out flexible);
                    float childSize = control ? Mathf.Clamp(inner, min, flexible > 0f || expand ? inner : preferred) : child.rect.size[axis];
                    float start = (axis == 0 ? padding.left : padding.top) + (inner - childSize) * alignment;
                    SetChildAlongAxis(child, axis, start, childSize);
                }
                return;
            }
            float pos = axis == 0 ? padding.left : padding.top;
            float preferredTotal = axis == 0 ? preferredWidth : preferredHeight;
            float surplus = size - preferredTotal;
            int expanders = 0;
            foreach (RectTransform child in rectChildren)
            {
                float min, preferred, flexible;
                GetChildSizes(child, axis, control, out min, out preferred, out flexible);
                if (flexible > 0f || expand)
                {
                    expanders++;
                }
            }
            if (surplus > 0f && expanders == 0)
            {
                pos = GetStartOffset(axis, preferredTotal - pad);
            }
            foreach (RectTransform child in rectChildren)
            {
                float min, preferred, flexible;
                GetChildSizes(child, axis, control, out min, out preferred, out flexible);
                // Surplus is split equally among expanding children whatever their flexible
                // weights, and a rect smaller than the preferred total leaves children at their
                // preferred size. Unity instead weights the surplus by flexible size and shrinks
                // children toward their min size. Example: 300 wide, preferred total 200, two
                // expanders with flexible 1 and 3 each get 50 here, but 25 and 75 in Unity.
                float extra = surplus > 0f && (flexible > 0f || expand) ? surplus / expanders : 0f;
                float childSize = control ? preferred + extra : child.rect.size[axis];
                SetChildAlongAxis(child, axis, control ? pos : pos + extra * alignment, childSize);
                pos += (control ? childSize : childSize + extra) + spacing;
            }
        }

        static void GetChildSizes(RectTransform child, int axis, bool control, out float min, out float preferred, out float flexible)
        {
            if (!control)
            {
                min = preferred = child.sizeDelta[axis];
                flexible = 0f;
                return;
            }
            min = LayoutUtility.GetMinSize(child, axis);
            preferred = LayoutUtility.GetPreferredSize(child, axis);
            flexible = LayoutUtility.GetFlexibleSize(child, axis);
        }
    }

    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            CalcAlongAxis(0, false);
        }

        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, false); }
        public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, false); }
        public override void SetLayoutVertical() { SetChildrenAlongAxis(1, false); }
    }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            CalcAlongAxis(0, true);
        }

        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, true); }
        public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, true); }
        public override void SetLayoutVertical() { SetChildrenAlongAxis(1, true); }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

        [SerializeField] protected Corner m_StartCorner = Corner.UpperLeft;
        [SerializeField] protected Axis m_StartAxis = Axis.Horizontal;
        [SerializeField] protected Vector2 m_CellSize = new Vector2(100f, 100f);
        [SerializeField] protected Vector2 m_Spacing = Vector2.zero;
        [SerializeField] protected Constraint m_Constraint = Constraint.Flexible;
        [SerializeField] protected int m_ConstraintCount = 2;

        public Corner startCorner { get { return m_StartCorner; } set { SetProperty(ref m_StartCorner, value); } }
        public Axis startAxis { get { return m_StartAxis; } set { SetProperty(ref m_StartAxis, value); } }
        public Vector2 cellSize { get { return m_CellSize; } set { SetProperty(ref m_CellSize, value); } }
        public Vector2 spacing { get { return m_Spacing; } set { SetProperty(ref m_Spacing, value); } }
        public Constraint constraint { get { return m_Constraint; } set { SetProperty(ref m_Constraint, value); } }
        public int constraintCount { get { return m_ConstraintCount; } set { SetProperty(ref m_ConstraintCount, Mathf.Max(1, value)); } }

        int Columns()
        {
            int n = Mathf.Max(1, rectChildren.Count);
            if (m_Constraint == Constraint.FixedColumnCount)
            {
                return m_ConstraintCount;
            }
            if (m_Constraint == Constraint.FixedRowCount)
            {
                return (n + m_ConstraintCount - 1) / m_ConstraintCount;
            }
            float width = rectTransform.rect.size.x - padding.horizontal + spacing.x;
            return Mathf.Max(1, Mathf.FloorToInt(width / (cellSize.x + spacing.x)));
        }

        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            int cols = Columns();
            // The minimum is always one cell plus padding, and the preferred width uses the column
            // count that fits the current width. Unity uses one column and the square root of the
            // child count, rounded up, for Flexible, and the fixed width as both minimum and
            // preferred for FixedColumnCount.
            SetLayoutInputForAxis(padding.horizontal + cellSize.x, padding.horizontal + (cellSize.x + spacing.x) * cols - spacing.x, -1f, 0);
        }

        public override void CalculateLayoutInputVertical()
        {
            int cols = Columns();
            int rows = (rectChildren.Count + cols - 1) / cols;
            float h = padding.vertical + (cellSize.y + spacing.y) * rows - spacing.y;
            SetLayoutInputForAxis(h, h, -1f, 1);
        }

        public override void SetLayoutHorizontal() { SetCells(0); }
        public override void SetLayoutVertical() { SetCells(1); }

        void SetCells(int axis)
        {
            int cols = Columns();
            int rows = Mathf.Max(1, (rectChildren.Count + cols - 1) / cols);
            if (m_StartAxis == Axis.Vertical && m_Constraint != Constraint.FixedColumnCount)
            {
                rows = m_Constraint == Constraint.FixedRowCount ? m_ConstraintCount : Mathf.Max(1, Mathf.FloorToInt((rectTransform.rect.size.y - padding.vertical + spacing.y) / (cellSize.y + spacing.y)));
                cols = Mathf.Max(1, (rectChildren.Count + rows - 1) / rows);
            }
            int count = axis == 0 ? cols : rows;
            // The count can exceed the number of children, so a short line is aligned as if it
            // were full, whereas Unity first clamps the cell count to the child count.
            float start = GetStartOffset(axis, (cellSize[axis] + spacing[axis]) * count - spacing[axis]);
            for (int i = 0; i < rectChildren.Count; i++)
            {
                int col = m_StartAxis == Axis.Horizontal ? i % cols : i / rows;
                int row = m_StartAxis == Axis.Horizontal ? i / cols : i % rows;
                if (((int)m_StartCorner % 2) == 1)
                {
                    col = cols - 1 - col;
                }
                if ((int)m_StartCorner / 2 == 1)
                {
                    row = rows - 1 - row;
                }
                int index = axis == 0 ? col : row;
                SetChildAlongAxis(rectChildren[i], axis, start + (cellSize[axis] + spacing[axis]) * index, cellSize[axis]);
            }
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class ContentSizeFitter : UIBehaviour, ILayoutSelfController
    {
        public enum FitMode { Unconstrained, MinSize, PreferredSize }

        [SerializeField] protected FitMode m_HorizontalFit = FitMode.Unconstrained;
        [SerializeField] protected FitMode m_VerticalFit = FitMode.Unconstrained;

        public FitMode horizontalFit { get { return m_HorizontalFit; } set { m_HorizontalFit = value; SetDirty(); } }
        public FitMode verticalFit { get { return m_VerticalFit; } set { m_VerticalFit = value; SetDirty(); } }

        public virtual void SetLayoutHorizontal() { Fit(0, m_HorizontalFit); }
        public virtual void SetLayoutVertical() { Fit(1, m_VerticalFit); }

        void Fit(int axis, FitMode mode)
        {
            RectTransform rt = transform as RectTransform;
            if (mode == FitMode.Unconstrained || rt == null)
            {
                return;
            }
            float size = mode == FitMode.MinSize ? LayoutUtility.GetMinSize(rt, axis) : LayoutUtility.GetPreferredSize(rt, axis);
            rt.SetSizeWithCurrentAnchors((RectTransform.Axis)axis, size);
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetDirty();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            SetDirty();
        }

        protected void SetDirty()
        {
            if (IsActive())
            {
                LayoutRebuilder.MarkLayoutForRebuild(transform as RectTransform);
            }
        }
    }

    public class AspectRatioFitter : UIBehaviour, ILayoutSelfController
    {
        public enum AspectMode { None, WidthControlsHeight, HeightControlsWidth, FitInParent, EnvelopeParent }

        [SerializeField] private AspectMode m_AspectMode = AspectMode.None;
        [SerializeField] private float m_AspectRatio = 1f;

        public AspectMode aspectMode { get { return m_AspectMode; } set { m_AspectMode = value; } }
        public float aspectRatio { get { return m_AspectRatio; } set { m_AspectRatio = value; } }

        /// <summary>
        /// Both are empty and the setters mark nothing dirty, so no aspect mode ever resizes the
        /// rect, unlike Unity, which sets width or height from aspectRatio.
        /// </summary>
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }

    /// <summary>
    /// Only stores settings, and nothing here changes the canvas scale factor, unlike Unity's
    /// CanvasScaler.
    /// </summary>
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }

        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public float matchWidthOrHeight { get; set; }
    }

    public class LayoutRebuilder : ICanvasElement
    {
        readonly RectTransform m_ToRebuild;

        LayoutRebuilder(RectTransform controller)
        {
            m_ToRebuild = controller;
        }

        public Transform transform { get { return m_ToRebuild; } }

        public bool IsDestroyed()
        {
            return m_ToRebuild == null;
        }

        public void Rebuild(CanvasUpdate executing)
        {
            if (executing == CanvasUpdate.Layout)
            {
                ForceRebuildLayoutImmediate(m_ToRebuild);
            }
        }

        public void LayoutComplete() { }
        public void GraphicUpdateComplete() { }

        public override bool Equals(object obj)
        {
            LayoutRebuilder other = obj as LayoutRebuilder;
            return other != null && other.m_ToRebuild == m_ToRebuild;
        }

        public override int GetHashCode()
        {
            return m_ToRebuild != null ? m_ToRebuild.GetHashCode() : 0;
        }

        public static void MarkLayoutForRebuild(RectTransform rect)
        {
            if (rect == null)
            {
                return;
            }
            RectTransform root = rect;
            for (RectTransform parent = rect.parent as RectTransform; parent != null && IsGroup(parent); parent = parent.parent as RectTransform)
            {
                root = parent;
            }
            if (root == rect && !HasController(rect))
            {
                return;
            }
            CanvasUpdateRegistry.TryRegisterCanvasElementForLayoutRebuild(new LayoutRebuilder(root));
        }

        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            if (layoutRoot == null)
            {
                return;
            }
            CalculateInputs(layoutRoot, 0);
            SetLayout(layoutRoot, 0);
            CalculateInputs(layoutRoot, 1);
            SetLayout(layoutRoot, 1);
        }

        static bool IsGroup(Transform t)
        {
            foreach (Component c in t.GetComponents<ILayoutGroup>())
            {
                if (c is Behaviour b && b.isActiveAndEnabled)
                {
                    return true;
                }
            }
            return false;
        }

        static bool HasController(Transform t)
        {
            foreach (Component c in t.GetComponents<ILayoutController>())
            {
                if (c is Behaviour b && b.isActiveAndEnabled)
                {
                    return true;
                }
            }
            return false;
        }

        static void CalculateInputs(RectTransform rect, int axis)
        {
            if (rect == null || !rect.gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (Transform child in rect)
            {
                CalculateInputs(child as RectTransform, axis);
            }
            foreach (ILayoutElement element in rect.GetComponents<ILayoutElement>())
            {
                if (element is Behaviour b && !b.isActiveAndEnabled)
                {
                    continue;
                }
                if (axis == 0)
                {
                    element.CalculateLayoutInputHorizontal();
                }
                else
                {
                    element.CalculateLayoutInputVertical();
                }
            }
        }

        static void SetLayout(RectTransform rect, int axis)
        {
            if (rect == null || !rect.gameObject.activeInHierarchy)
            {
                return;
            }
            ILayoutController[] controllers = rect.GetComponents<ILayoutController>();
            foreach (bool self in new[] { true, false })
            {
                foreach (ILayoutController controller in controllers)
                {
                    if ((controller is ILayoutSelfController) == self && !(controller is Behaviour b && !b.isActiveAndEnabled))
                    {
                        if (axis == 0)
                        {
                            controller.SetLayoutHorizontal();
                        }
                        else
                        {
                            controller.SetLayoutVertical();
                        }
                    }
                }
            }
            // Recurses into every active child, whereas Unity stops at a rect with no enabled
            // layout controller and leaves deeper controllers to their own rebuild roots.
            foreach (Transform child in rect)
            {
                SetLayout(child as RectTransform, axis);
            }
        }
    }

    public static class LayoutUtility
    {
        public static float GetMinSize(RectTransform rect, int axis) { return axis == 0 ? GetMinWidth(rect) : GetMinHeight(rect); }
        public static float GetPreferredSize(RectTransform rect, int axis) { return axis == 0 ? GetPreferredWidth(rect) : GetPreferredHeight(rect); }
        public static float GetFlexibleSize(RectTransform rect, int axis) { return axis == 0 ? GetFlexibleWidth(rect) : GetFlexibleHeight(rect); }
        public static float GetMinWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.minWidth, 0f); }
        public static float GetMinHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.minHeight, 0f); }
        public static float GetFlexibleWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleWidth, 0f); }
        public static float GetFlexibleHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleHeight, 0f); }

        public static float GetPreferredWidth(RectTransform rect)
        {
            return Mathf.Max(GetLayoutProperty(rect, e => e.minWidth, 0f), GetLayoutProperty(rect, e => e.preferredWidth, 0f));
        }

        public static float GetPreferredHeight(RectTransform rect)
        {
            return Mathf.Max(GetLayoutProperty(rect, e => e.minHeight, 0f), GetLayoutProperty(rect, e => e.preferredHeight, 0f));
        }

        public static float GetLayoutProperty(RectTransform rect, System.Func<ILayoutElement, float> property, float defaultValue)
        {
            if (rect == null)
            {
                return 0f;
            }
            float value = defaultValue;
            int priority = int.MinValue;
            foreach (ILayoutElement element in rect.GetComponents<ILayoutElement>())
            {
                if (element is Behaviour b && !b.isActiveAndEnabled)
                {
                    continue;
                }
                float v = property(element);
                if (v < 0f)
                {
                    continue;
                }
                if (element.layoutPriority > priority)
                {
                    priority = element.layoutPriority;
                    value = v;
                }
                else if (element.layoutPriority == priority && v > value)
                {
                    value = v;
                }
            }
            return value;
        }
    }
}
