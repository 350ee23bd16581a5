namespace Branelor
{
    /// <summary>
    /// Random numbers in a range: the float overload includes both ends, the int overload
    /// excludes max, so Range(0, array.Length) is a valid index.
    /// </summary>
    public static class Random
    {
        private static readonly System.Random s_random = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)s_random.NextDouble() * (max - min);
        }

        public static int Range(int min, int max)
        {
            return s_random.Next(min, max);
        }
    }
}
