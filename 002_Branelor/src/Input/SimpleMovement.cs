using UnityEngine;
using Branelor.Combat;

namespace Branelor.Input
{
    /// <summary>
    /// Desktop character control without physics: the Horizontal and Vertical axes move the
    /// transform relative to its facing at movementSpeed (units per second), and Mouse X turns it
    /// about the up axis by turnSpeed degrees per unit. Disable the component to take control away.
    /// accuracyCalculator and shootingAccuracy hold the controlled shooter's accuracy model and
    /// score.
    /// </summary>
    public class SimpleMovement : UnityMonoBehaviour
    {
        public float movementSpeed = 2f;
        public float turnSpeed = 2f;
        public IAccuracyCalculationSystem accuracyCalculator;
        public float shootingAccuracy;

        public override void Update()
        {
            base.Update();

            IInputSystem input = api.inputSystem;
            transform.Rotate(0, input.GetAxis("Mouse X") * turnSpeed, 0);
            UnityEngine.Vector3 move = new UnityEngine.Vector3(input.GetAxis("Horizontal"), 0, input.GetAxis("Vertical"));
            transform.Translate(move * movementSpeed * deltaTime);
        }
    }
}
