/*
 * One contact in a Collision: point, normal, separation, and the collider on each side.
 */
using System;

namespace Branelor.Physics
{
    [Serializable]
    public struct ContactPoint
    {
        public Vector3 normal;
        public Vector3 point;
        public float separation;
        public Entity thisCollider;
        public Entity otherCollider;
    }
}
