/*
 * Plain value type holding three doubles, with ToString as its only behaviour.
 */
using System;

namespace Branelor
{
    /// <summary>
    /// Double-precision three-component vector, used for geodetic and ECEF positions.
    /// </summary>
    [Serializable]
    public struct Vector3d
    {
        public double x;
        public double y;
        public double z;

        public Vector3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            // Invariant culture keeps the decimal separator a dot in any locale, and with no
            // format specifier each double prints in default form rather than two decimals.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
        }
    }
}
