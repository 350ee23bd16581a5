// Stands in for UnityEngine.Time: frame time; every frame lasts the fixed step.
using System.Diagnostics;

namespace UnityEngine
{
    /// <summary>
    /// Game time. Each frame lasts <see cref="fixedDeltaTime"/>; <see cref="time"/> advances by it at the end of a frame.
    /// </summary>
    public static class Time
    {
        private static readonly Stopwatch s_clock = Stopwatch.StartNew();

        /// <summary>
        /// Length of every frame in seconds (the host sets it before running).
        /// </summary>
        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static float deltaTime => fixedDeltaTime;
        public static float unscaledDeltaTime => fixedDeltaTime;
        public static float time { get; private set; }
        public static float unscaledTime => time;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup => (float)s_clock.Elapsed.TotalSeconds;

        internal static void Advance()
        {
            time += deltaTime;
            frameCount++;
        }

        internal static void Reset()
        {
            time = 0f;
            frameCount = 0;
        }
    }
}
