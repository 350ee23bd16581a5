/*
 * Serializable collision record: both entities, per-contact details, and the impulse and relative
 * velocity vectors.
 */
using System;

namespace Branelor.Physics
{
    [Serializable]
    public struct Collision
    {
        public Entity rigidbody;
        public Entity other;
        public ContactPoint[] contacts;

        public Vector3 impulse;
        public Vector3 relativeVelocity;
    }
}
