using UnityEngine;

namespace Branelor.Input
{
    /// <summary>
    /// Desktop character control through the Rigidbody on the same object: each fixed step the
    /// Horizontal and Vertical axes move the body relative to its facing at movementSpeed (units
    /// per second), and Mouse X turns it about the up axis by turnSpeed degrees per unit. Disable
    /// the component to take control away, e.g. on avatars that another client owns.
    /// </summary>
    public class RigidbodyCharacterController : UnityMonoBehaviour
    {
        public float movementSpeed = 4f;
        public float turnSpeed = 2f;

        private Rigidbody m_rigidbody;

        public override void Start()
        {
            base.Start();
            m_rigidbody = GetComponent<Rigidbody>();
        }

        public void FixedUpdate()
        {
            IInputSystem input = api.inputSystem;
            UnityEngine.Quaternion rotation = transform.rotation * UnityEngine.Quaternion.Euler(0, input.GetAxis("Mouse X") * turnSpeed, 0);
            UnityEngine.Vector3 move = new UnityEngine.Vector3(input.GetAxis("Horizontal"), 0, input.GetAxis("Vertical"));
            m_rigidbody.MoveRotation(rotation);
            m_rigidbody.MovePosition(transform.position + rotation * move * movementSpeed * Time.fixedDeltaTime);
        }
    }
}
