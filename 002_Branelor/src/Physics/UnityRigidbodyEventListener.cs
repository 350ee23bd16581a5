/*
 * Each of the six Unity physics callbacks maps to one PhysicsInteraction slot in a delegate array.
 * Raise converts the engine data into Branelor types, turning each collider into an entity through
 * the entity system by its GameObject's instance id.
 */
using UnityEngine;

namespace Branelor.Physics
{
    /// <summary>
    /// Receives Unity's collision and trigger messages on its GameObject and passes each, as a
    /// Branelor Collision, to the listeners added for that PhysicsInteraction kind. For triggers
    /// the collision has no contacts.
    /// </summary>
    public class UnityRigidbodyEventListener : UnityMonoBehaviour
    {
        /// <summary>
        /// Indexed by the PhysicsInteraction value cast to int, so each value used must lie in
        /// 0..5. A slot stays null until a listener is added.
        /// </summary>
        private OnPhysicsInteraction[] m_listeners = new OnPhysicsInteraction[6];

        public void AddListener(PhysicsInteraction interaction, OnPhysicsInteraction listener)
        {
            // += combines delegates, so several listeners of one kind are all called, in the order
            // they were added.
            m_listeners[(int)interaction] += listener;
        }

        private void OnCollisionEnter(UnityEngine.Collision collision) { Raise(PhysicsInteraction.CollisionEnter, collision); }
        private void OnCollisionStay(UnityEngine.Collision collision) { Raise(PhysicsInteraction.CollisionStay, collision); }
        private void OnCollisionExit(UnityEngine.Collision collision) { Raise(PhysicsInteraction.CollisionExit, collision); }
        private void OnTriggerEnter(Collider other) { Raise(PhysicsInteraction.TriggerEnter, other); }
        private void OnTriggerStay(Collider other) { Raise(PhysicsInteraction.TriggerStay, other); }
        private void OnTriggerExit(Collider other) { Raise(PhysicsInteraction.TriggerExit, other); }

        private void Raise(PhysicsInteraction interaction, UnityEngine.Collision collision)
        {
            // Returns before building contacts, so nothing is allocated when no one listens.
            if (m_listeners[(int)interaction] == null)
            {
                return;
            }

            var contacts = new ContactPoint[collision.contactCount];
            for (int i = 0; i < contacts.Length; ++i)
            {
                UnityEngine.ContactPoint contact = collision.GetContact(i);
                contacts[i] = new ContactPoint
                {
                    normal = contact.normal.ToVector3(),
                    point = contact.point.ToVector3(),
                    separation = contact.separation,
                    thisCollider = ToEntity(contact.thisCollider),
                    otherCollider = ToEntity(contact.otherCollider)
                };
            }

            // The slot was checked to be non-null above, so it is invoked directly.
            m_listeners[(int)interaction](new Collision
            {
                rigidbody = GetEntity(),
                other = ToEntity(collision.collider),
                contacts = contacts,
                impulse = collision.impulse.ToVector3(),
                relativeVelocity = collision.relativeVelocity.ToVector3()
            });
        }

        private void Raise(PhysicsInteraction interaction, Collider other)
        {
            // With ?. the Collision argument is built only when a listener exists. Impulse and
            // relative velocity keep their default values.
            m_listeners[(int)interaction]?.Invoke(new Collision
            {
                rigidbody = GetEntity(),
                other = ToEntity(other),
                contacts = new ContactPoint[0]
            });
        }

        private Entity ToEntity(Collider collider)
        {
            // A missing collider maps to Entity.Null instead of throwing.
            return collider != null ? api.entitySystem.ConvertToEntity(collider.gameObject.GetInstanceID()) : Entity.Null;
        }
    }
}
