// Stands in for UnityEngine.Physics and QueryTriggerInteraction: casts and overlaps against sphere, box and capsule colliders, and the trigger and collision messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Whether a query hits trigger colliders.
    /// </summary>
    public enum QueryTriggerInteraction
    {
        UseGlobal = 0,
        Ignore = 1,
        Collide = 2
    }

    /// <summary>
    /// Queries against the enabled colliders of active scene objects, and, once a frame, Enter/Stay/Exit messages for
    /// overlapping colliders of which at least one has a Rigidbody.
    /// </summary>
    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        public const int AllLayers = ~0;

        private static Dictionary<(Collider, Collider), bool> s_touching = new Dictionary<(Collider, Collider), bool>();

        public static bool queriesHitTriggers { get; set; } = true;

        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return Cast(origin, direction, 0f, maxDistance, layerMask, queryTriggerInteraction).Count > 0;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return First(Cast(origin, direction, 0f, maxDistance, layerMask, queryTriggerInteraction), out hitInfo);
        }

        public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return Raycast(ray.origin, ray.direction, maxDistance, layerMask, queryTriggerInteraction);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return Cast(ray.origin, ray.direction, 0f, maxDistance, layerMask, queryTriggerInteraction).ToArray();
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return Cast(origin, direction, 0f, maxDistance, layerMask, queryTriggerInteraction).ToArray();
        }

        public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return SphereCast(ray.origin, radius, ray.direction, out hitInfo, maxDistance, layerMask, queryTriggerInteraction);
        }

        public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return First(Cast(origin, direction, radius, maxDistance, layerMask, queryTriggerInteraction), out hitInfo);
        }

        public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            return OverlapSphere(position, radius, layerMask, queryTriggerInteraction).Length > 0;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            PhysicsShape sphere = PhysicsShape.Capsule(position, position, radius);
            return Colliders(layerMask, queryTriggerInteraction).Where(c => PhysicsShape.Distance(sphere, c.GetShape(), out _, out _) <= 0f).ToArray();
        }

        private static bool First(List<RaycastHit> hits, out RaycastHit hitInfo)
        {
            hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
            return hits.Count > 0;
        }

        private static IEnumerable<Collider> Colliders(int layerMask, QueryTriggerInteraction q)
        {
            bool triggers = q == QueryTriggerInteraction.Collide || q == QueryTriggerInteraction.UseGlobal && queriesHitTriggers;
            return Live().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && (triggers || !c.isTrigger));
        }

        private static Collider[] Live()
        {
            return Runtime.s_components.OfType<Collider>().Where(c => c.enabled && !c.m_destroyed && !c.gameObject.m_asset && c.gameObject.activeInHierarchy).ToArray();
        }

        /// <summary>
        /// Hits of a ray (radius 0) or swept sphere along direction, nearest first.
        /// </summary>
        private static List<RaycastHit> Cast(Vector3 origin, Vector3 direction, float radius, float maxDistance, int layerMask, QueryTriggerInteraction q)
        {
            Vector3 dir = direction.normalized;
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in Colliders(layerMask, q))
            {
                if (c.GetShape().Raycast(origin, dir, radius, out float distance, out Vector3 normal) && distance <= maxDistance)
                {
                    hits.Add(new RaycastHit { point = origin + dir * distance - normal * radius, normal = normal, distance = distance, collider = c });
                }
            }
            // Hits are sorted nearest first here. Unity's RaycastAll returns hits in no guaranteed
            // order, so code that relies on this order only works against this stub.
            return hits.OrderBy(h => h.distance).ToList();
        }

        /// <summary>
        /// Sends OnTrigger*/OnCollision* Enter, Stay and Exit for pairs that began, kept or stopped overlapping.
        /// </summary>
        internal static void Step()
        {
            // Step only sends messages. It moves and pushes nothing, unlike Unity's simulation,
            // which also resolves overlaps and moves bodies. Layers play no part here either,
            // whereas Unity skips pairs whose layers are set not to collide.
            Collider[] cols = Live();
            PhysicsShape[] shapes = cols.Select(c => c.GetShape()).ToArray();
            Bounds[] bounds = shapes.Select(PhysicsShape.BoundsOf).ToArray();
            Rigidbody[] bodies = cols.Select(c => c.attachedRigidbody).ToArray();
            Dictionary<(Collider, Collider), bool> touching = new Dictionary<(Collider, Collider), bool>();
            Dictionary<(Collider, Collider), ContactPoint> contacts = new Dictionary<(Collider, Collider), ContactPoint>();
            for (int i = 0; i < cols.Length; i++)
            {
                for (int j = i + 1; j < cols.Length; j++)
                {
                    // A pair goes on whenever either side has a Rigidbody, kinematic or not. Unity
                    // sends OnCollision messages only when at least one side has a non-kinematic
                    // Rigidbody, so kinematic-only pairs get collision messages here but not in
                    // Unity.
                    if (bodies[i] is null && bodies[j] is null || bodies[i] == bodies[j] || !bounds[i].Intersects(bounds[j]))
                    {
                        continue;
                    }
                    float d = PhysicsShape.Distance(shapes[i], shapes[j], out Vector3 pi, out Vector3 pj);
                    if (d <= 0f)
                    {
                        (Collider, Collider) key = (cols[i], cols[j]);
                        touching[key] = cols[i].isTrigger || cols[j].isTrigger;
                        Vector3 n = (pi - pj).normalized;
                        contacts[key] = new ContactPoint { point = (pi - n * shapes[i].radius + pj + n * shapes[j].radius) * 0.5f, normal = n, separation = d };
                    }
                }
            }
            Dictionary<(Collider, Collider), bool> before = s_touching;
            s_touching = touching;
            foreach (KeyValuePair<(Collider, Collider), bool> pair in touching)
            {
                Notify(pair.Key, pair.Value, before.ContainsKey(pair.Key) ? "Stay" : "Enter", contacts[pair.Key]);
            }
            foreach (KeyValuePair<(Collider, Collider), bool> pair in before)
            {
                if (!touching.ContainsKey(pair.Key) && !pair.Key.Item1.m_destroyed && !pair.Key.Item2.m_destroyed)
                {
                    Notify(pair.Key, pair.Value, "Exit", new ContactPoint());
                }
            }
        }

        private static void Notify((Collider, Collider) pair, bool trigger, string phase, ContactPoint contact)
        {
            NotifyOne(pair.Item1, pair.Item2, trigger, phase, contact);
            contact.normal = -contact.normal;
            NotifyOne(pair.Item2, pair.Item1, trigger, phase, contact);
        }

        private static void NotifyOne(Collider self, Collider other, bool trigger, string phase, ContactPoint contact)
        {
            object arg = other;
            if (!trigger)
            {
                contact.thisCollider = self;
                contact.otherCollider = other;
                arg = new Collision(self, other, contact);
            }
            string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
            Runtime.SendToObject(self.gameObject, message, arg);
            Rigidbody body = self.attachedRigidbody;
            if (body != null && body.gameObject != self.gameObject)
            {
                Runtime.SendToObject(body.gameObject, message, arg);
            }
        }
    }
}
