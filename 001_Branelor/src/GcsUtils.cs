namespace Branelor
{
    /// <summary>
    /// WGS84 conversions between geodetic (x latitude and y longitude in degrees, z height in
    /// metres), ECEF, ENU (east, north, up) and the left-handed Y-up frame (x east, y up, z north),
    /// the last two in metres from a geodetic origin. ECEF orientations are the Euler angles
    /// (psi, theta, phi) that turn the ECEF axes onto the body axes (x forward, y right, z down) by
    /// z, then y, then x.
    /// </summary>
    public static class GcsUtils
    {
        private const double a = 6378137.0;
        private const double f = 1.0 / 298.257223563;
        private const double e2 = f * (2.0 - f);
        private const double degToRad = System.Math.PI / 180.0;

        public static void GeodeticToEcef(double lat, double lon, double height, out Vector3d ecef)
        {
            double sinLat = System.Math.Sin(lat * degToRad), cosLat = System.Math.Cos(lat * degToRad);
            double sinLon = System.Math.Sin(lon * degToRad), cosLon = System.Math.Cos(lon * degToRad);
            double n = a / System.Math.Sqrt(1.0 - e2 * sinLat * sinLat);
            ecef = new Vector3d((n + height) * cosLat * cosLon, (n + height) * cosLat * sinLon, (n * (1.0 - e2) + height) * sinLat);
        }

        /// <summary>
        /// Iterates the latitude until it settles (below 1e-12 rad, or 10 rounds).
        /// </summary>
        public static void EcefToGeodetic(double x, double y, double z, out Vector3d llh)
        {
            double lon = System.Math.Atan2(y, x);
            double p = System.Math.Sqrt(x * x + y * y);
            double lat = System.Math.Atan2(z, p * (1.0 - e2));
            double n = a;
            for (int i = 0; i < 10; ++i)
            {
                double sinLat = System.Math.Sin(lat);
                n = a / System.Math.Sqrt(1.0 - e2 * sinLat * sinLat);
                double next = System.Math.Atan2(z + e2 * n * sinLat, p);
                bool settled = System.Math.Abs(next - lat) < 1e-12;
                lat = next;
                if (settled)
                    break;
            }

            double s = System.Math.Sin(lat), c = System.Math.Cos(lat);
            n = a / System.Math.Sqrt(1.0 - e2 * s * s);
            // Holds at every latitude, poles included.
            double height = p * c + z * s - a * a / n;
            llh = new Vector3d(lat / degToRad, lon / degToRad, height);
        }

        public static void EcefToEnu(double x, double y, double z, double originLat, double originLon, double originHeight, out Vector3d enu)
        {
            GeodeticToEcef(originLat, originLon, originHeight, out Vector3d origin);
            LocalAxes(originLat, originLon, out Vector3d east, out Vector3d north, out Vector3d up);
            double dx = x - origin.x, dy = y - origin.y, dz = z - origin.z;
            enu = new Vector3d(Dot(east, dx, dy, dz), Dot(north, dx, dy, dz), Dot(up, dx, dy, dz));
        }

        public static void EnuToEcef(double east, double north, double up, double originLat, double originLon, double originHeight, out Vector3d ecef)
        {
            GeodeticToEcef(originLat, originLon, originHeight, out Vector3d origin);
            LocalAxes(originLat, originLon, out Vector3d e, out Vector3d n, out Vector3d u);
            ecef = new Vector3d(origin.x + east * e.x + north * n.x + up * u.x,
                                origin.y + east * e.y + north * n.y + up * u.y,
                                origin.z + east * e.z + north * n.z + up * u.z);
        }

        /// <summary>
        /// ECEF point to the left-handed Y-up frame around the geodetic origin.
        /// </summary>
        public static void EcefToLhsYUp(double x, double y, double z, double originLat, double originLon, double originHeight, out Vector3 lhs)
        {
            EcefToEnu(x, y, z, originLat, originLon, originHeight, out Vector3d enu);
            lhs = new Vector3((float)enu.x, (float)enu.z, (float)enu.y);
        }

        /// <summary>
        /// Euler angles of the left-handed Y-up frame at lat, lon (degrees: about z, then x, then
        /// y; y = 0 faces north, 90 east) to the ECEF orientation, in degrees or else radians.
        /// </summary>
        public static void LhsYUpEulerToEcefOrientation(double lat, double lon, Vector3 euler, bool degrees, out Vector3d orientation)
        {
            double sx = System.Math.Sin(euler.x * degToRad), cx = System.Math.Cos(euler.x * degToRad);
            double sy = System.Math.Sin(euler.y * degToRad), cy = System.Math.Cos(euler.y * degToRad);
            double sz = System.Math.Sin(euler.z * degToRad), cz = System.Math.Cos(euler.z * degToRad);

            // Columns of Ry * Rx * Rz: the body's right, up and forward in the local frame; the
            // body's down axis is minus up.
            var right = new Vector3d(cy * cz + sy * sx * sz, cx * sz, -sy * cz + cy * sx * sz);
            var up = new Vector3d(-cy * sz + sy * sx * cz, cx * cz, sy * sz + cy * sx * cz);
            var forward = new Vector3d(sy * cx, -sx, cy * cx);

            LocalAxes(lat, lon, out Vector3d east, out Vector3d north, out Vector3d localUp);
            Vector3d f = ToEcefDirection(forward, east, north, localUp);
            Vector3d r = ToEcefDirection(right, east, north, localUp);
            Vector3d u = ToEcefDirection(up, east, north, localUp);

            double psi = System.Math.Atan2(f.y, f.x);
            double theta = System.Math.Atan2(-f.z, System.Math.Sqrt(f.x * f.x + f.y * f.y));
            double phi = System.Math.Atan2(r.z, -u.z);
            if (f.x * f.x + f.y * f.y < 1e-12)
            {
                // Forward along the ECEF z axis (theta = +-90): psi and phi turn about the same axis, so psi is
                // fixed at 0 and phi taken from the right and up axes' y components.
                psi = 0.0;
                phi = System.Math.Atan2(u.y, r.y);
            }
            double scale = degrees ? 1.0 / degToRad : 1.0;
            orientation = new Vector3d(psi * scale, theta * scale, phi * scale);
        }

        /// <summary>
        /// rpy holds the same three turns as the left-handed Y-up Euler angles, reordered: roll
        /// about the forward axis (euler z), pitch about the right axis (euler x), yaw about up
        /// (euler y).
        /// </summary>
        public static void RollPitchYawToEcefOrientation(double lat, double lon, Vector3 rpy, bool degrees, out Vector3d orientation)
        {
            LhsYUpEulerToEcefOrientation(lat, lon, new Vector3(rpy.y, rpy.z, rpy.x), degrees, out orientation);
        }

        private static void LocalAxes(double lat, double lon, out Vector3d east, out Vector3d north, out Vector3d up)
        {
            double sinLat = System.Math.Sin(lat * degToRad), cosLat = System.Math.Cos(lat * degToRad);
            double sinLon = System.Math.Sin(lon * degToRad), cosLon = System.Math.Cos(lon * degToRad);
            east = new Vector3d(-sinLon, cosLon, 0.0);
            north = new Vector3d(-sinLat * cosLon, -sinLat * sinLon, cosLat);
            up = new Vector3d(cosLat * cosLon, cosLat * sinLon, sinLat);
        }

        /// <summary>
        /// A left-handed Y-up direction (x east, y up, z north) in ECEF.
        /// </summary>
        private static Vector3d ToEcefDirection(Vector3d v, Vector3d east, Vector3d north, Vector3d up)
        {
            return new Vector3d(v.x * east.x + v.y * up.x + v.z * north.x,
                                v.x * east.y + v.y * up.y + v.z * north.y,
                                v.x * east.z + v.y * up.z + v.z * north.z);
        }

        private static double Dot(Vector3d v, double x, double y, double z)
        {
            return v.x * x + v.y * y + v.z * z;
        }
    }
}
