// Stands in for the physics engine's geometry: world-space spheres, capsules and boxes, their distances and ray hits.
namespace UnityEngine
{
    /// <summary>
    /// A world-space shape: a segment a-b (a point for a sphere) grown by a radius, or an oriented box.
    /// </summary>
    internal struct PhysicsShape
    {
        internal bool box;
        internal Vector3 a;
        internal Vector3 b;
        internal float radius;
        internal Quaternion rotation;
        internal Vector3 half;

        internal static PhysicsShape Capsule(Vector3 a, Vector3 b, float radius) => new PhysicsShape { a = a, b = b, radius = radius };

        internal static PhysicsShape Box(Vector3 center, Quaternion rotation, Vector3 half)
        {
            return new PhysicsShape { box = true, a = center, b = center, rotation = rotation, half = half };
        }

        internal Vector3 center => (a + b) * 0.5f;

        internal static Bounds BoundsOf(PhysicsShape s)
        {
            Vector3 e;
            if (s.box)
            {
                Vector3 x = s.rotation * new Vector3(s.half.x, 0f, 0f), y = s.rotation * new Vector3(0f, s.half.y, 0f), z = s.rotation * new Vector3(0f, 0f, s.half.z);
                e = new Vector3(Abs(x.x) + Abs(y.x) + Abs(z.x), Abs(x.y) + Abs(y.y) + Abs(z.y), Abs(x.z) + Abs(y.z) + Abs(z.z));
                return new Bounds(s.a, e * 2f);
            }
            Vector3 r = Vector3.one * s.radius;
            Bounds bounds = new Bounds(s.a, Vector3.zero);
            bounds.Encapsulate(s.b);
            return new Bounds(bounds.center, bounds.size + r * 2f);
        }

        private static float Abs(float f) => System.Math.Abs(f);

        /// <summary>
        /// The point of the shape's core (segment or box) nearest to p.
        /// </summary>
        internal Vector3 ClosestOnCore(Vector3 p)
        {
            if (box)
            {
                Vector3 l = Quaternion.Inverse(rotation) * (p - a);
                l = new Vector3(Mathf.Clamp(l.x, -half.x, half.x), Mathf.Clamp(l.y, -half.y, half.y), Mathf.Clamp(l.z, -half.z, half.z));
                return a + rotation * l;
            }
            Vector3 ab = b - a;
            float len = ab.sqrMagnitude;
            return len < 1e-12f ? a : a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / len);
        }

        /// <summary>
        /// Distance between the two shapes' surfaces (negative or zero when they overlap), with the nearest core points.
        /// </summary>
        internal static float Distance(PhysicsShape s, PhysicsShape t, out Vector3 ps, out Vector3 pt)
        {
            ps = s.center;
            pt = t.ClosestOnCore(ps);
            for (int i = 0; i < 32; i++)
            {
                Vector3 nextS = s.ClosestOnCore(pt);
                Vector3 nextT = t.ClosestOnCore(nextS);
                bool settled = (nextS - ps).sqrMagnitude < 1e-12f && (nextT - pt).sqrMagnitude < 1e-12f;
                ps = nextS;
                pt = nextT;
                if (settled)
                {
                    break;
                }
            }
            // Once the two cores themselves overlap, the alternating points meet. The result is
            // then minus the two radii however deep the overlap is, which is 0 for two boxes.
            // Unity's contacts instead report the penetration depth as a negative separation.
            return (pt - ps).magnitude - s.radius - t.radius;
        }

        /// <summary>
        /// Where a ray (unit direction) first enters the shape grown by extra; no hit when it starts inside.
        /// </summary>
        internal bool Raycast(Vector3 origin, Vector3 dir, float extra, out float distance, out Vector3 normal)
        {
            distance = 0f;
            normal = Vector3.zero;
            if (box)
            {
                Quaternion inv = Quaternion.Inverse(rotation);
                // Sweeping a sphere against a box grows the box by extra on every axis, so the
                // grown shape has square edges and corners. Near those edges and corners it is hit
                // sooner than in Unity's sphere casts, where the grown box has rounded edges and
                // corners.
                Vector3 lo = inv * (origin - a), ld = inv * dir, h = half + Vector3.one * extra;
                float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
                int axis = 0;
                for (int i = 0; i < 3; i++)
                {
                    float o = lo[i], d = ld[i], e = h[i];
                    if (System.Math.Abs(d) < 1e-12f)
                    {
                        if (System.Math.Abs(o) > e)
                        {
                            return false;
                        }
                        continue;
                    }
                    float t1 = (-e - o) / d, t2 = (e - o) / d;
                    if (t1 > t2)
                    {
                        float tmp = t1;
                        t1 = t2;
                        t2 = tmp;
                    }
                    if (t1 > tmin)
                    {
                        tmin = t1;
                        axis = i;
                    }
                    tmax = System.Math.Min(tmax, t2);
                }
                if (tmin > tmax || tmin < 0f)
                {
                    return false;
                }
                float sign = ld[axis] > 0f ? -1f : 1f;
                normal = rotation * (axis == 0 ? new Vector3(sign, 0f, 0f) : axis == 1 ? new Vector3(0f, sign, 0f) : new Vector3(0f, 0f, sign));
                distance = tmin;
                return true;
            }
            float r = radius + extra;
            Vector3 ba = b - a, oa = origin - a;
            float baba = Vector3.Dot(ba, ba);
            float t = -1f;
            if (baba > 1e-12f)
            {
                float bard = Vector3.Dot(ba, dir), baoa = Vector3.Dot(ba, oa), rdoa = Vector3.Dot(dir, oa), oaoa = Vector3.Dot(oa, oa);
                float qa = baba - bard * bard, qb = baba * rdoa - baoa * bard, qc = baba * oaoa - baoa * baoa - r * r * baba;
                float hh = qb * qb - qa * qc;
                if (hh >= 0f && qa > 1e-12f)
                {
                    float tc = (-qb - (float)System.Math.Sqrt(hh)) / qa;
                    float y = baoa + tc * bard;
                    if (y > 0f && y < baba)
                    {
                        t = tc;
                    }
                }
            }
            if (t < 0f)
            {
                t = SphereHit(origin, dir, a, r);
                float tb = SphereHit(origin, dir, b, r);
                if (tb >= 0f && (t < 0f || tb < t))
                {
                    t = tb;
                }
            }
            if (t < 0f || (ClosestOnCore(origin) - origin).sqrMagnitude <= r * r)
            {
                return false;
            }
            distance = t;
            Vector3 p = origin + dir * t;
            normal = (p - ClosestOnCore(p)).normalized;
            return true;
        }

        private static float SphereHit(Vector3 origin, Vector3 dir, Vector3 c, float r)
        {
            Vector3 oc = origin - c;
            float b = Vector3.Dot(oc, dir), h = b * b - (Vector3.Dot(oc, oc) - r * r);
            return h < 0f ? -1f : -b - (float)System.Math.Sqrt(h);
        }
    }
}
