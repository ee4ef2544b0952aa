// Stand-in for the Unity engine: Time, advanced by EngineLoop.Tick.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeSinceLevelLoad { get { return time - s_levelLoadTime; } }
        /// <summary>
        /// smoothDeltaTime is just deltaTime here, with none of Unity's smoothing.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float fixedTime { get { return time; } }

        static float s_levelLoadTime;

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            // maximumDeltaTime is not applied here, while Unity caps deltaTime at it.
            deltaTime = dt * timeScale;
            time += deltaTime;
            unscaledTime += dt;
            realtimeSinceStartup += dt;
            frameCount++;
        }

        internal static void LevelLoaded()
        {
            s_levelLoadTime = time;
        }

        internal static void ResetAll()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = realtimeSinceStartup = s_levelLoadTime = 0f;
            frameCount = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }
}
