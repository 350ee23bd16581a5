// Stands in for UnityEngine.Collider: the base of the sphere, box and capsule colliders that Physics tests.
namespace UnityEngine
{
    /// <summary>
    /// A collision volume on a GameObject. Its Rigidbody is the one on this object or the nearest parent with one.
    /// </summary>
    public abstract class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        public Rigidbody attachedRigidbody => gameObject.GetComponentInParent<Rigidbody>(true);

        /// <summary>
        /// World-space axis-aligned bounds.
        /// </summary>
        public Bounds bounds => PhysicsShape.BoundsOf(GetShape());

        internal abstract PhysicsShape GetShape();

        internal float MaxScale(int skipAxis)
        {
            Vector3 s = transform.lossyScale;
            float m = 0f;
            for (int i = 0; i < 3; i++)
            {
                if (i != skipAxis)
                {
                    m = System.Math.Max(m, System.Math.Abs(s[i]));
                }
            }
            return m;
        }
    }
}
