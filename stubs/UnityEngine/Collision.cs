// Stands in for UnityEngine.Collision and ContactPoint: what OnCollisionEnter/Stay/Exit receive.
namespace UnityEngine
{
    /// <summary>
    /// One contact between two colliders.
    /// </summary>
    public struct ContactPoint
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public Collider thisCollider { get; internal set; }
        public Collider otherCollider { get; internal set; }
        public float separation { get; internal set; }
    }

    /// <summary>
    /// A collision as seen by one of the two objects: collider, gameObject and rigidbody are the other one's.
    /// </summary>
    public class Collision
    {
        private readonly ContactPoint[] m_contacts;

        internal Collision(Collider self, Collider other, ContactPoint contact)
        {
            collider = other;
            m_contacts = new[] { contact };
            Rigidbody a = self.attachedRigidbody, b = other.attachedRigidbody;
            relativeVelocity = (b != null ? b.velocity : Vector3.zero) - (a != null ? a.velocity : Vector3.zero);
        }

        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public Rigidbody rigidbody => collider.attachedRigidbody;
        public ContactPoint[] contacts => m_contacts;
        public int contactCount => m_contacts.Length;
        public Vector3 impulse => Vector3.zero;
        public Vector3 relativeVelocity { get; }

        public ContactPoint GetContact(int index) => m_contacts[index];
    }
}
