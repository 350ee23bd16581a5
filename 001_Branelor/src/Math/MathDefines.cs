namespace Branelor.Math
{
    /// <summary>
    /// Small maths helpers shared by the systems.
    /// </summary>
    public static class MathDefines
    {
        public static float Abs(float value)
        {
            return System.Math.Abs(value);
        }

        public static int Clamp(int value, int min, int max)
        {
            return value < min ? min : (value > max ? max : value);
        }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : (value > max ? max : value);
        }

        public static float Clamp01(float value)
        {
            return Clamp(value, 0f, 1f);
        }

        /// <summary>
        /// Clamps to 0..1.
        /// </summary>
        public static float LerpClamp(float value)
        {
            return Clamp01(value);
        }

        /// <summary>
        /// Maps value linearly from fromMin..fromMax onto toMin..toMax.
        /// </summary>
        public static float Convert(float value, float fromMin, float fromMax, float toMin, float toMax)
        {
            return toMin + (value - fromMin) * (toMax - toMin) / (fromMax - fromMin);
        }

        public static float Max(float a, float b)
        {
            return a > b ? a : b;
        }

        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }

        /// <summary>
        /// The point of the segment lineStart..lineEnd closest to point.
        /// </summary>
        public static Vector3 ProjectPointOntoLine(Vector3 lineStart, Vector3 lineEnd, Vector3 point)
        {
            Vector3 line = lineEnd - lineStart;
            float lengthSquared = line.x * line.x + line.y * line.y + line.z * line.z;
            if (lengthSquared == 0f)
                return lineStart;

            Vector3 toPoint = point - lineStart;
            float t = (toPoint.x * line.x + toPoint.y * line.y + toPoint.z * line.z) / lengthSquared;
            return lineStart + line * Clamp01(t);
        }
    }
}
