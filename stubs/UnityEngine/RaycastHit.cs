// Stands in for UnityEngine.RaycastHit: what a ray or sphere cast hit.
namespace UnityEngine
{
    /// <summary>
    /// A cast hit; barycentricCoordinate is zero (primitive colliders only).
    /// </summary>
    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
        public Vector3 barycentricCoordinate { get; internal set; }
        public Transform transform => collider?.transform;
        public Rigidbody rigidbody => collider?.attachedRigidbody;
    }
}
