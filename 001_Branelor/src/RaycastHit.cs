using System;

namespace Branelor
{
    /// <summary>
    /// Value type, so copies are independent and a hit can be returned by value without allocating.
    /// </summary>
    [System.Serializable]
    public struct RaycastHit
    {
        public bool isHit; // Did the raycast hit anything?
        public Vector3 point { get; set; } // Where the raycast hit in world space.
        public Vector3 normal { get; set; } // The normal at the surface that the ray hit
        public Vector3 barycentricCoordinate { get; set; } // The barycentric coordinate of the triangle we hit.

        /// <summary>
        ///  The distance from the ray's origin to the impact point.
        /// </summary>
        public float distance { get; set; }

        /// <summary>
        /// The index of the triangle that was hit by the ray.
        /// </summary>
        public int triangleIndex { get; }

        /// <summary>
        /// The uv texture coordinate at the collision location.
        /// </summary>
        public Vector2 textureCoord { get; }

        public Entity hitObject; // The entity that was hit by the ray

        /// <summary>
        /// Sentinel for "no hit": isHit is false and hitObject is Entity.Null, so callers can test
        /// either field.
        /// </summary>
        public static readonly RaycastHit Null = new RaycastHit { isHit = false, hitObject = Entity.Null };
    }
}
