using System;

namespace Branelor
{
    /// <summary>
    /// Rotation as a unit quaternion (x, y, z, w). Euler angles are in degrees and apply
    /// around z, then x, then y.
    /// </summary>
    [Serializable]
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        /// <summary>
        /// Rotation of euler.z degrees around z, then euler.x around x, then euler.y around y.
        /// </summary>
        public static Quaternion Euler(Vector3 euler)
        {
            const float degToRad = (float)(System.Math.PI / 180.0);
            return From(System.Numerics.Quaternion.CreateFromYawPitchRoll(euler.y * degToRad, euler.x * degToRad, euler.z * degToRad));
        }

        /// <summary>
        /// Rotation of angle degrees around axis.
        /// </summary>
        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            const float degToRad = (float)(System.Math.PI / 180.0);
            Vector3 n = axis.normalized;
            return From(System.Numerics.Quaternion.CreateFromAxisAngle(new System.Numerics.Vector3(n.x, n.y, n.z), angle * degToRad));
        }

        /// <summary>
        /// Look rotation: turns the z axis onto forward and keeps the y axis as close to up as it
        /// can. A zero forward gives identity; a forward along up turns about the x axis alone.
        /// </summary>
        public static Quaternion LookAt(Vector3 forward, Vector3 up)
        {
            var f = new System.Numerics.Vector3(forward.x, forward.y, forward.z);
            if (f.LengthSquared() < 1e-10f)
                return identity;

            var zAxis = System.Numerics.Vector3.Normalize(f);
            var cross = System.Numerics.Vector3.Cross(new System.Numerics.Vector3(up.x, up.y, up.z), zAxis);
            if (cross.LengthSquared() < 1e-10f)
                return From(System.Numerics.Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.UnitX, zAxis.Y > 0f ? -System.MathF.PI / 2f : System.MathF.PI / 2f));
            var xAxis = System.Numerics.Vector3.Normalize(cross);
            var yAxis = System.Numerics.Vector3.Cross(zAxis, xAxis);
            var basis = new System.Numerics.Matrix4x4(xAxis.X, xAxis.Y, xAxis.Z, 0f,
                                                      yAxis.X, yAxis.Y, yAxis.Z, 0f,
                                                      zAxis.X, zAxis.Y, zAxis.Z, 0f,
                                                      0f, 0f, 0f, 1f);
            return From(System.Numerics.Quaternion.CreateFromRotationMatrix(basis));
        }

        /// <summary>
        /// Rotates the vector by the rotation.
        /// </summary>
        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            var v = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), rotation.ToNumerics());
            return new Vector3(v.X, v.Y, v.Z);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F5}, {1:F5}, {2:F5}, {3:F5})", x, y, z, w);
        }

        internal System.Numerics.Quaternion ToNumerics()
        {
            return new System.Numerics.Quaternion(x, y, z, w);
        }

        internal static Quaternion From(System.Numerics.Quaternion q)
        {
            return new Quaternion(q.X, q.Y, q.Z, q.W);
        }
    }
}
