// Stands in for UnityEngine.SphereCollider: a sphere around a local centre.
namespace UnityEngine
{
    /// <summary>
    /// A sphere; its radius scales with the largest axis of the object's scale.
    /// </summary>
    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        internal override PhysicsShape GetShape()
        {
            return PhysicsShape.Capsule(transform.TransformPoint(center), transform.TransformPoint(center), radius * MaxScale(-1));
        }
    }
}
