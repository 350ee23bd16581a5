// Stands in for UnityEngine.BoxCollider: a box around a local centre, turned and scaled with its object.
namespace UnityEngine
{
    /// <summary>
    /// An oriented box.
    /// </summary>
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override PhysicsShape GetShape()
        {
            Vector3 s = transform.lossyScale;
            Vector3 half = new Vector3(System.Math.Abs(size.x * s.x), System.Math.Abs(size.y * s.y), System.Math.Abs(size.z * s.z)) * 0.5f;
            return PhysicsShape.Box(transform.TransformPoint(center), transform.rotation, half);
        }
    }
}
