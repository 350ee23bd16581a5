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

        /// <summary>
        /// Euler angles of q for the rotation sequence seq, e.g. ZYX means q = Rz(x) * Ry(y) * Rx(z):
        /// x, y and z hold the first, second and third angle of the sequence, in radians when
        /// radians is true, otherwise in degrees. Custom names no sequence and gives zero.
        /// </summary>
        public static Vector3 QuatToEuler(Quaternion q, RotationSequence seq, bool radians)
        {
            if (seq == RotationSequence.Custom)
                return Vector3.zero;

            double x = q.x, y = q.y, z = q.z, w = q.w;
            double[,] m =
            {
                { 1 - 2 * (y * y + z * z), 2 * (x * y - w * z), 2 * (x * z + w * y) },
                { 2 * (x * y + w * z), 1 - 2 * (x * x + z * z), 2 * (y * z - w * x) },
                { 2 * (x * z - w * y), 2 * (y * z + w * x), 1 - 2 * (x * x + y * y) }
            };

            string axes = seq.ToString();
            int i = axes[0] - 'X', j = axes[1] - 'X', k = 3 - i - j;
            // +1 when i, j, k run in the cyclic order X, Y, Z.
            double s = (j - i + 3) % 3 == 1 ? 1 : -1;
            double a1, a2, a3;
            if (axes[2] == axes[0])
            {
                a2 = System.Math.Acos(System.Math.Max(-1, System.Math.Min(1, m[i, i])));
                a1 = System.Math.Atan2(m[j, i], -s * m[k, i]);
                a3 = System.Math.Atan2(m[i, j], s * m[i, k]);
            }
            else
            {
                a2 = System.Math.Asin(System.Math.Max(-1, System.Math.Min(1, s * m[i, k])));
                a1 = System.Math.Atan2(-s * m[j, k], m[k, k]);
                a3 = System.Math.Atan2(-s * m[i, j], m[i, i]);
            }

            double scale = radians ? 1 : 180 / System.Math.PI;
            return new Vector3((float)(a1 * scale), (float)(a2 * scale), (float)(a3 * scale));
        }
    }
}
