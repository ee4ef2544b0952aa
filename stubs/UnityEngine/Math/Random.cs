// Stand-in for the Unity engine: Random (over a seeded System.Random).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_rng = new System.Random();

        public static void InitState(int seed)
        {
            s_rng = new System.Random(seed);
        }

        public static float value { get { return (float)s_rng.NextDouble(); } }

        /// <summary>
        /// NextDouble stays below 1, so max is never returned; Unity's float Range can return max.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)s_rng.NextDouble();
        }

        public static int Range(int min, int max)
        {
            return max <= min ? min : s_rng.Next(min, max);
        }
    }
}
