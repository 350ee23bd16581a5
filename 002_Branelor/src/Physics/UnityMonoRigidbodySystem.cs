/*
 * Each method looks up the entity's Unity component through compSystem and works on it directly;
 * where the Rigidbody or Collider is missing, the calls do nothing or return a neutral value, zero
 * size or disabled, rather than throwing.
 */
using UnityEngine;

namespace Branelor.Physics
{
    /// <summary>
    /// Applies forces to an entity's Unity Rigidbody, reads and toggles its Collider, and passes its
    /// collision and trigger messages to listeners through a UnityRigidbodyEventListener added to
    /// its GameObject.
    /// </summary>
    public class UnityMonoRigidbodySystem : UnityBaseSystem, IRigidBodySystem
    {
        public void AddForce(Entity entity, Vector3 force)
        {
            // The null-conditional call silently drops the force when the entity has no Rigidbody.
            compSystem.GetComponent<UnityEngine.Rigidbody>(entity)?.AddForce(force.ToUnityVector3());
        }

        public void AddCollisionListener(Entity rigidbody, PhysicsInteraction interaction, OnPhysicsInteraction listener)
        {
            var eventListener = compSystem.AddComponent<UnityRigidbodyEventListener>(rigidbody);
            eventListener.SetMyEntity(rigidbody);
            eventListener.AddListener(interaction, listener);
        }

        public Vector3 GetSize(Entity collider)
        {
            var unityCollider = compSystem.GetComponent<Collider>(collider);
            // Collider.bounds is the world-space box, so scale counts: a unit cube scaled by 2
            // gives (2, 2, 2).
            return unityCollider != null ? unityCollider.bounds.size.ToVector3() : Vector3.zero;
        }

        public void SetColliderEnabled(Entity collider, bool enabled)
        {
            var unityCollider = compSystem.GetComponent<Collider>(collider);
            if (unityCollider != null)
            {
                unityCollider.enabled = enabled;
            }
        }

        public bool IsColliderEnabled(Entity collider)
        {
            var unityCollider = compSystem.GetComponent<Collider>(collider);
            // An entity without a Collider reads as disabled.
            return unityCollider != null && unityCollider.enabled;
        }
    }
}
