/*
 * Spreads heavy work over frames and watches the frame rate. Work reports its cost with Consume;
 * once a frame's costs reach FRAME_BUDGET the manager is busy and deferrable work waits for the
 * next frame, which Update starts. Update also averages the frame rate over about two seconds and,
 * when its level changes, lets the particle effects adapt.
 */
namespace BRASABEX.Engine
{
    public enum EnumFPSLevel
    {
        HIGH,
        LOW,
        VERY_LOW
    }

    public enum EPerformanceConsume
    {
        MEDIUM = 4,
        BIG = 10
    }

    public class CPerformanceMgr
    {
        private const int FRAME_BUDGET = 20;
        private const uint FPS_WINDOW_MS = 2000;
        private const int HIGH_FPS = 25;
        private const int LOW_FPS = 15;

        private static CPerformanceMgr s_Inst = new CPerformanceMgr();

        private int m_FrameCost;
        private uint m_WindowTime;
        private int m_WindowFrames;

        public static CPerformanceMgr Inst
        {
            get { return s_Inst; }
        }

        public EnumFPSLevel FPSLevel { get; private set; }

        public float FPS { get; private set; }

        public bool IsBusy
        {
            get { return m_FrameCost >= FRAME_BUDGET; }
        }

        public void Consume(EPerformanceConsume cost)
        {
            m_FrameCost += (int)cost;
        }

        public void Update(uint dt)
        {
            m_FrameCost = 0;
            m_WindowTime += dt;
            m_WindowFrames++;
            if (m_WindowTime < FPS_WINDOW_MS)
            {
                return;
            }
            FPS = m_WindowFrames * 1000f / m_WindowTime;
            m_WindowTime = 0;
            m_WindowFrames = 0;
            EnumFPSLevel level = FPS >= HIGH_FPS ? EnumFPSLevel.HIGH : FPS >= LOW_FPS ? EnumFPSLevel.LOW : EnumFPSLevel.VERY_LOW;
            if (level != FPSLevel)
            {
                FPSLevel = level;
                CParticleEffect.OnFPSLevelChanged();
            }
        }
    }
}
