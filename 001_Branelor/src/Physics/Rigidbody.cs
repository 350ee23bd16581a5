/*
 * Serializable rigidbody component settings: mass, linear and angular drag, gravity use, and
 * whether the body is kinematic.
 */
using System;

namespace Branelor.Physics
{
    [Serializable]
    public struct Rigidbody : IEntityComponent
    {
        public float mass;
        public float drag;
        public float angularDrag;
        public bool useGravity;
        public bool isKinematic;
    }
}
