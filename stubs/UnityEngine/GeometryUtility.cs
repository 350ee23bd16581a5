// Stands in for UnityEngine.GeometryUtility: frustum planes from a projection matrix, and the box test against them.
namespace UnityEngine
{
    /// <summary>
    /// Frustum helpers.
    /// </summary>
    public static class GeometryUtility
    {
        /// <summary>
        /// The six planes (left, right, bottom, top, near, far) of a world-to-clip matrix, normals pointing inwards.
        /// </summary>
        public static Plane[] CalculateFrustumPlanes(Matrix4x4 worldToProjectionMatrix)
        {
            Vector4 r0 = worldToProjectionMatrix.GetRow(0);
            Vector4 r1 = worldToProjectionMatrix.GetRow(1);
            Vector4 r2 = worldToProjectionMatrix.GetRow(2);
            Vector4 r3 = worldToProjectionMatrix.GetRow(3);
            Vector4[] rows = { r3 + r0, r3 - r0, r3 + r1, r3 - r1, r3 + r2, r3 - r2 };
            Plane[] planes = new Plane[6];
            for (int i = 0; i < 6; i++)
            {
                Vector3 n = rows[i];
                float m = n.magnitude;
                planes[i] = new Plane { normal = n / m, distance = rows[i].w / m };
            }
            return planes;
        }

        /// <summary>
        /// True when the box is inside or crosses every plane.
        /// </summary>
        public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
        {
            Vector3 c = bounds.center, e = bounds.extents;
            foreach (Plane p in planes)
            {
                Vector3 n = p.normal;
                Vector3 corner = new Vector3(c.x + (n.x >= 0f ? e.x : -e.x), c.y + (n.y >= 0f ? e.y : -e.y), c.z + (n.z >= 0f ? e.z : -e.z));
                if (p.GetDistanceToPoint(corner) < 0f)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
