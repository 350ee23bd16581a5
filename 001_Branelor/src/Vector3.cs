/*
 * Adds vector arithmetic, length, distance, exact component equality and implicit conversions to
 * and from Vector2 and Vector3d. The private magnitude feeds both normalized and Distance. Equals
 * defers to == and GetHashCode combines the same three fields, so vectors that compare equal also
 * hash alike.
 */
using System;

namespace Branelor
{
    /// <summary>
    /// Three-component float vector for positions, directions and Euler angles (degrees).
    /// </summary>
    [Serializable]
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Takes x and y from the 2D vector and sets z to 0.
        /// </summary>
        public Vector3(Vector2 v)
        {
            x = v.x;
            y = v.y;
            z = 0f;
        }

        public static Vector3 zero => new Vector3(0f, 0f, 0f);
        public static Vector3 one => new Vector3(1f, 1f, 1f);
        public static Vector3 up => new Vector3(0f, 1f, 0f);
        public static Vector3 down => new Vector3(0f, -1f, 0f);
        public static Vector3 left => new Vector3(-1f, 0f, 0f);
        public static Vector3 right => new Vector3(1f, 0f, 0f);
        public static Vector3 forward => new Vector3(0f, 0f, 1f);

        /// <summary>
        /// Euclidean length, computed in double and cast back to float; for example (3, 4, 0) gives
        /// sqrt(9 + 16) = 5.
        /// </summary>
        private float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);

        /// <summary>
        /// Unit vector in the same direction; a (near) zero vector gives zero.
        /// </summary>
        public Vector3 normalized
        {
            get
            {
                float length = magnitude;
                // Lengths at or below 1e-5 return zero rather than dividing. (0, 3, 4) has length
                // 5 and becomes (0, 0.6, 0.8).
                return length > 1e-5f ? this / length : zero;
            }
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            // Length of the difference, so Distance((1, 2, 3), (4, 6, 3)) is sqrt(9 + 16 + 0) = 5.
            return (a - b).magnitude;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.x, -a.y, -a.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator /(Vector3 a, float d)
        {
            // A zero divisor follows float rules: nonzero components become infinities and zero
            // components NaN. normalized checks the length itself before calling this.
            return new Vector3(a.x / d, a.y / d, a.z / d);
        }

        public static bool operator ==(Vector3 lhs, Vector3 rhs)
        {
            // Exact float comparison with no tolerance; a NaN component makes a vector unequal
            // even to itself.
            return lhs.x == rhs.x && lhs.y == rhs.y && lhs.z == rhs.z;
        }

        public static bool operator !=(Vector3 lhs, Vector3 rhs)
        {
            return !(lhs == rhs);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v);
        }

        public static implicit operator Vector3(Vector3d v)
        {
            // Implicit narrowing: each double is cast to float, so digits beyond float precision
            // are lost with no cast written at the call site.
            return new Vector3((float)v.x, (float)v.y, (float)v.z);
        }

        public static implicit operator Vector3d(Vector3 v)
        {
            return new Vector3d(v.x, v.y, v.z);
        }

        public override bool Equals(object obj)
        {
            return obj is Vector3 other && this == other;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, z);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }
}
