// Stands in for UnityEngine.CapsuleCollider: a capsule along a local axis (0 x, 1 y, 2 z).
namespace UnityEngine
{
    /// <summary>
    /// A capsule of the given height (end to end) and radius.
    /// </summary>
    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;

        internal override PhysicsShape GetShape()
        {
            Vector3 axis = direction == 0 ? Vector3.right : direction == 2 ? Vector3.forward : Vector3.up;
            float half = System.Math.Max(0f, height * 0.5f - radius);
            return PhysicsShape.Capsule(transform.TransformPoint(center + axis * half), transform.TransformPoint(center - axis * half), radius * MaxScale(direction));
        }
    }
}
