// Stand-in for the Unity engine: CanvasUpdate, ICanvasElement and CanvasUpdateRegistry (layout then graphic rebuilds, run by Canvas.ForceUpdateCanvases after each frame's LateUpdate).
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public enum CanvasUpdate
    {
        Prelayout = 0,
        Layout = 1,
        PostLayout = 2,
        PreRender = 3,
        LatePreRender = 4,
        MaxUpdateValue = 5
    }

    public interface ICanvasElement
    {
        Transform transform { get; }
        void Rebuild(CanvasUpdate executing);
        void LayoutComplete();
        void GraphicUpdateComplete();
        bool IsDestroyed();
    }

    public class CanvasUpdateRegistry
    {
        static readonly CanvasUpdateRegistry s_Instance = new CanvasUpdateRegistry();
        readonly List<ICanvasElement> m_Layout = new List<ICanvasElement>();
        readonly List<ICanvasElement> m_Graphic = new List<ICanvasElement>();
        bool m_Updating;

        protected CanvasUpdateRegistry()
        {
            Canvas.willRenderCanvases += PerformUpdate;
            EngineLoop.LateUpdated += Canvas.ForceUpdateCanvases;
            EngineLoop.Resetting += () =>
            {
                m_Layout.Clear();
                m_Graphic.Clear();
            };
        }

        public static CanvasUpdateRegistry instance { get { return s_Instance; } }

        public static void RegisterCanvasElementForLayoutRebuild(ICanvasElement element)
        {
            TryRegisterCanvasElementForLayoutRebuild(element);
        }

        public static bool TryRegisterCanvasElementForLayoutRebuild(ICanvasElement element)
        {
            if (s_Instance.m_Updating || s_Instance.m_Layout.Contains(element))
            {
                return false;
            }
            s_Instance.m_Layout.Add(element);
            return true;
        }

        public static void RegisterCanvasElementForGraphicRebuild(ICanvasElement element)
        {
            TryRegisterCanvasElementForGraphicRebuild(element);
        }

        public static bool TryRegisterCanvasElementForGraphicRebuild(ICanvasElement element)
        {
            if (s_Instance.m_Updating || s_Instance.m_Graphic.Contains(element))
            {
                return false;
            }
            s_Instance.m_Graphic.Add(element);
            return true;
        }

        public static void UnRegisterCanvasElementForRebuild(ICanvasElement element)
        {
            if (!s_Instance.m_Updating)
            {
                s_Instance.m_Layout.Remove(element);
                s_Instance.m_Graphic.Remove(element);
            }
        }

        /// <summary>
        /// This flag covers the whole of PerformUpdate, so IsRebuildingLayout and
        /// IsRebuildingGraphics always agree and both stay true through the graphic pass. Unity
        /// keeps separate flags for the layout pass and the graphic pass.
        /// </summary>
        public static bool IsRebuildingLayout()
        {
            return s_Instance.m_Updating;
        }

        public static bool IsRebuildingGraphics()
        {
            return s_Instance.m_Updating;
        }

        void PerformUpdate()
        {
            m_Updating = true;
            // Layout elements rebuild in the order they were registered. Unity first sorts the
            // layout queue by how many parents each element has.
            ICanvasElement[] layout = Live(m_Layout);
            for (int u = (int)CanvasUpdate.Prelayout; u <= (int)CanvasUpdate.PostLayout; u++)
            {
                foreach (ICanvasElement e in layout)
                {
                    e.Rebuild((CanvasUpdate)u);
                }
            }
            foreach (ICanvasElement e in layout)
            {
                e.LayoutComplete();
            }
            m_Layout.Clear();
            ICanvasElement[] graphic = Live(m_Graphic);
            for (int u = (int)CanvasUpdate.PreRender; u < (int)CanvasUpdate.MaxUpdateValue; u++)
            {
                foreach (ICanvasElement e in graphic)
                {
                    e.Rebuild((CanvasUpdate)u);
                }
            }
            foreach (ICanvasElement e in graphic)
            {
                e.GraphicUpdateComplete();
            }
            m_Graphic.Clear();
            m_Updating = false;
        }

        static ICanvasElement[] Live(List<ICanvasElement> list)
        {
            list.RemoveAll(e => e == null || e.IsDestroyed());
            return list.ToArray();
        }
    }
}
