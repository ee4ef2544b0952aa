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

        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)s_rng.NextDouble();
        }

        public static int Range(int min, int max)
        {
            return max <= min ? min : s_rng.Next(min, max);
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                double a = s_rng.NextDouble() * System.Math.PI * 2, r = System.Math.Sqrt(s_rng.NextDouble());
                return new Vector2((float)(r * System.Math.Cos(a)), (float)(r * System.Math.Sin(a)));
            }
        }

        public static Quaternion rotation
        {
            get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); }
        }
    }
}
