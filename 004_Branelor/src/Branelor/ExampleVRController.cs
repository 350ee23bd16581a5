/*
 * Moves the rig from VR controller input each frame: Update runs the base update, then horizontal
 * movement and snap turning, then the keyboard simulation keys, then the shoot button, and
 * everything except movement and turning only logs.
 */
using UnityEngine;
using Valve.VR;

using Branelor;
using Branelor.Math;
using Branelor.Physics;
using Branelor.Terrain;

namespace Branelor
{
public class ExampleVRController : UnityMonoBehaviour
{
    [SerializeField]
    private SteamVR_Action_Vector2 movementPressAxis;
    [SerializeField]
    private Vector3 currentMovementDirection;
    [SerializeField]
    private Transform headVR;
    [SerializeField]
    private float moveSensitivity;
    [SerializeField]
    private float maxSpeed;

    public override void Update()
    {
        base.Update();

        CalculateMovement();
        SimulationControls();
        Shoot();

        // Runs every frame, so this message is logged once per frame.
        Logger.Log("VR Controller is running");
    }

    private void CalculateMovement()
    {
        // Figure out movement orientation
        Quaternion orientationYaw = Quaternion.Euler(new Vector3(0, headVR.eulerAngles.y, 0));

        Vector3 movement = Vector3.zero;

        // Move
        if (SteamVR_Actions.default_Move.GetState(SteamVR_Input_Sources.LeftHand))
        {
            // Scale and apply based on sensitivity and framerate
            UnityEngine.Vector2 movementDueToInput = movementPressAxis[SteamVR_Input_Sources.LeftHand].axis;
            // Stick x maps to sideways and y to forward, and only the head's yaw is applied, so
            // looking up or down never tilts the movement.
            currentMovementDirection = new Vector3(movementDueToInput.x, 0, movementDueToInput.y);
            currentMovementDirection *= moveSensitivity;

            // Limit max speed
            currentMovementDirection.x = MathDefines.Clamp(currentMovementDirection.x, -maxSpeed, maxSpeed);
            // Each axis is clamped on its own, so input saturating both axes gives a horizontal
            // speed near 1.41 times maxSpeed.
            currentMovementDirection.z = MathDefines.Clamp(currentMovementDirection.z, -maxSpeed, maxSpeed);

            
            // Time.deltaTime makes the speed per second rather than per frame, and the result is
            // converted before it is added to the Unity transform.
            movement = orientationYaw * currentMovementDirection * Time.deltaTime;
            transform.position += movement.ToUnityVector3();
        }
        else
        {
            // Clears the stored direction so it reads zero whenever the Move action is not held.
            currentMovementDirection = new Vector3(0, 0, 0);
        }

        // Snap turning
        if (SteamVR_Actions.default_Move.GetStateDown(SteamVR_Input_Sources.RightHand))
        {
            // Fires once per press, and rounding the right stick x yields -1, 0 or 1, so x of 0.7
            // turns +90 degrees and 0.4 does not turn.
            transform.Rotate(UnityEngine.Vector3.up * 90f * Mathf.RoundToInt(movementPressAxis[SteamVR_Input_Sources.RightHand].axis.x));
        }
    }
    private void Shoot()
    {
        // If shoot button pressed
        if (SteamVR_Actions.default_GrabPinch.GetStateDown(SteamVR_Input_Sources.RightHand))
        {
            Logger.Log("Shooting Weapon");
        }
    }

    private void SimulationControls()
    {
        // Begin Simulation
        if (api.inputSystem.GetKeyDown(KeyCode.B))
        {
            Logger.Log("BeginSimulation");
            // Returning here means an E press in the same frame as B is ignored.
            return;
        }

        // End Simulation
        if (api.inputSystem.GetKeyDown(KeyCode.E))
        {
            Logger.Log("End Simulation");
        }
    }
}
}
