/*
 * Keeps a networked VR avatar in step across players. On the owning client, each LateUpdate copies
 * the VRIK head target and both hand targets into six network variables that only the owner
 * writes. Every other client reads those variables back and places its local neck and hand solver
 * transforms from them. Rotations travel as Euler angles and are rebuilt with Quaternion.Euler on
 * arrival. The same LateUpdate first runs HandleInput, which acts only for the owner: it turns
 * SteamVR actions into fire, reload and simulation start or pause events, then moves and
 * snap-turns the rig.
 */
using UnityEngine;
using RootMotion.FinalIK;
using MLAPI;
using MLAPI.NetworkVariable;
using Valve.VR;
using Branelor;
using Branelor.Combat;
using Branelor.Events;
using Branelor.Math;
using Vector3 = UnityEngine.Vector3;
using Quaternion = UnityEngine.Quaternion;

/// <summary>
/// Propogation of VIKsolver values using Mlapi
/// Network Variables to DRIVE Vector Spaces across the network to other Players..
/// </summary>
public class VrikMlapi : Branelor.Network.MLAPI.NetworkBehaviour
{
    /// <summary>
    /// NetworkObject whose IsOwner flag decides, in LateUpdate and in the three update methods,
    /// whether this instance sends its pose or receives one.
    /// </summary>
    [SerializeField]
    private MLAPI.NetworkObject vrClient;

    [SerializeField]
    private VRIK vrikController;

    [SerializeField]
    private Transform neckSolver;

    [SerializeField]
    private Transform leftControllerSolver;

    [SerializeField]
    private Transform rightControllerSolver;

    [SerializeField]
    private Valve.VR.SteamVR_Action_Vector2 movementPressAxis;

    /// <summary>
    /// Serialized so the last scaled and bounded move vector can be watched in the Inspector; it is
    /// set back to zero whenever the move action is not held.
    /// </summary>
    [SerializeField]
    private Vector3 currentMovementDirection;

    [SerializeField]
    private Transform headVR;

    [SerializeField]
    private float moveSensitivity;

    [SerializeField]
    private float maxSpeed;

    /// <summary>
    /// Each of the six variables below can be read by every client but written only by the owner,
    /// so only the owner branch of LateUpdate assigns them; each holds Vector3.zero until a first
    /// value is written.
    /// </summary>
    [SerializeField]
    #region //Network Variables for positional tracking of Vik Controllers.
    private NetworkVariableVector3 neckTargetPosition = new NetworkVariableVector3(new NetworkVariableSettings
    {
        ReadPermission = NetworkVariablePermission.Everyone,
        WritePermission = NetworkVariablePermission.OwnerOnly
    }, Vector3.zero);

    [SerializeField]
    private NetworkVariableVector3 neckTargetRotation = new NetworkVariableVector3(new NetworkVariableSettings
    {
        ReadPermission = NetworkVariablePermission.Everyone,
        WritePermission = NetworkVariablePermission.OwnerOnly
    }, Vector3.zero);

    [SerializeField]
    private NetworkVariableVector3 leftControllerPosition = new NetworkVariableVector3(new NetworkVariableSettings
    {
        ReadPermission = NetworkVariablePermission.Everyone,
        WritePermission = NetworkVariablePermission.OwnerOnly
    }, Vector3.zero);

    [SerializeField]
    private NetworkVariableVector3 leftControllerRotation = new NetworkVariableVector3(new NetworkVariableSettings
    {
        ReadPermission = NetworkVariablePermission.Everyone,
        WritePermission = NetworkVariablePermission.OwnerOnly
    }, Vector3.zero);

    [SerializeField]
    private NetworkVariableVector3 rightControllerPosition = new NetworkVariableVector3(new NetworkVariableSettings
    {
        ReadPermission = NetworkVariablePermission.Everyone,
        WritePermission = NetworkVariablePermission.OwnerOnly
    }, Vector3.zero);

    [SerializeField]
    private NetworkVariableVector3 rightControllerRotation = new NetworkVariableVector3(new NetworkVariableSettings
    {
        ReadPermission = NetworkVariablePermission.Everyone,
        WritePermission = NetworkVariablePermission.OwnerOnly
    }, Vector3.zero);
    #endregion

    private void LateUpdate()
    {
        // HandleInput returns at once on non-owned instances, so remote copies never react to this
        // machine's controllers.
        HandleInput();

        if (vrClient.IsOwner)
        {
            // The head pose comes from the spine solver's IK head position and rotation, while the
            // hand poses come from the arm target transforms; rotations are stored as Euler angles
            // because the variables hold Vector3 values.
            neckTargetPosition.Value = vrikController.solver.spine.IKPositionHead;
            neckTargetRotation.Value = vrikController.solver.spine.IKRotationHead.eulerAngles;

            leftControllerPosition.Value = vrikController.solver.leftArm.target.position;
            leftControllerRotation.Value = vrikController.solver.leftArm.target.eulerAngles;

            rightControllerPosition.Value = vrikController.solver.rightArm.target.position;
            rightControllerRotation.Value = vrikController.solver.rightArm.target.eulerAngles;
        }
        else
        {
            // Remote clients apply the latest received values every frame, so the avatar keeps its
            // last pose if updates stop arriving.
            VrikHeadUpdate(neckTargetPosition.Value, neckTargetRotation.Value);
            VrikRightHandUpdate(rightControllerPosition.Value, rightControllerRotation.Value);
            VrikLeftHandUpdate(leftControllerPosition.Value, leftControllerRotation.Value);
        }
    }
    #region VIK_INPUT
    /// <summary>
    /// Update the non-Owned VR instances with the up to date Movements in that Players Space.
    /// </summary>
    public void VrikHeadUpdate(Vector3 neckPosition, Vector3 neckRotation)
    {
        // Repeating the ownership test keeps these public setters from overwriting the owner's own
        // solver transforms, whoever calls them.
        if (!vrClient.IsOwner)
        {
            neckSolver.position = neckPosition;

            neckSolver.rotation = Quaternion.Euler(neckRotation);
        }
    }

    public void VrikRightHandUpdate(Vector3 rightHandPos, Vector3 rightHandRot)
    {
        if (!vrClient.IsOwner)
        {
            rightControllerSolver.position = rightControllerPosition.Value;
            rightControllerSolver.rotation = Quaternion.Euler(rightHandRot);
        }
    }

    public void VrikLeftHandUpdate(Vector3 leftHandPos, Vector3 leftHandRot)
    {
        if (!vrClient.IsOwner)
        {
            leftControllerSolver.position = leftControllerPosition.Value;
            leftControllerSolver.rotation = Quaternion.Euler(leftHandRot);
        }
    }

    /// <summary>
    /// Allow for relevant Input Only For The Owned Player instance.
    /// </summary>
    private void HandleInput()
    {
        // This test uses the behaviour's own IsOwner, while LateUpdate tests vrClient.IsOwner.
        if (!IsOwner) // Input only for the owned player
        {
            return;
        }

        // GetStateDown is true only on the frame the right-hand pinch starts, so holding the
        // trigger fires a single event.
        if (SteamVR_Actions.default_GrabPinch.GetStateDown(SteamVR_Input_Sources.RightHand))
        {

            // When no equipment system is registered, the whole shot is skipped and no event is
            // sent.
            IEquipmentSystem equipSystem = api.systemAccessor.GetSystem<IEquipmentSystem>();
            if (equipSystem != null)
            {
                Entity shooter = entity;
                Entity weaponEntity = equipSystem.GetItem<Branelor.Combat.Weapon>(shooter);

                // The shot ray is built from the equipped weapon's attack-focus reference point,
                // so its origin and forward direction follow the weapon's muzzle rather than the
                // head.
                Entity muzzleMount = api.systemAccessor.GetSystem<IReferencePointSystem>().GetReferencePoint(weaponEntity, ReferencePointType.Weapon_Attack_Focus_00);


                Branelor.Ray shootRay = new Branelor.Ray { origin = api.transformSystem.GetPosition(muzzleMount), direction = api.transformSystem.GetForwardDirection(muzzleMount) };

                //Debug for trajectory check

                UnityEngine.Debug.DrawRay(shootRay.origin.ToUnityVector3(), shootRay.direction.ToUnityVector3(), UnityEngine.Color.green);

                //Dispatch Weapon Fire Events
                api.eventSystem.DispatchEvent(
                    SimulationEventTypes.FireWeapon,
                    new FireWeaponEvent
                    {
                        shooter = shooter,
                        weapon = equipSystem.GetItem<Branelor.Combat.Weapon>(shooter),
                        trajectory = shootRay
                    }
                    );
            }
        }

        //RELOAD TRIGGER INPUT FOR STEAMVR
        if (SteamVR_Actions.default_GrabGrip.GetStateDown(SteamVR_Input_Sources.RightHand))
        {
            // The reload event names this entity as the reloader, and its equipped weapon is
            // looked up at the moment of dispatch.
            Entity shooter = entity;
            api.eventSystem.DispatchEvent(
                        SimulationEventTypes.ReloadWeapon,
                        new ReloadWeaponEvent
                        {
                            reloader = shooter,

                            weapon = api.systemAccessor.GetSystem<IEquipmentSystem>().GetItem<Branelor.Combat.Weapon>(shooter)
                        }
                        );
        }

        //Simulation Control Test Input for Starting and Pausing the Sim

        if (SteamVR_Actions.default_StartPressed.GetStateDown(SteamVR_Input_Sources.Any))
        {
            // Start pressed sends Begin; because the double tap is tested in an else-if, a frame
            // that reports both sends only Begin.
            Branelor.Logger.Log("StartPressed");
            api.eventSystem.DispatchEvent(
                SimulationEventTypes.SetSimulationControlState,
                new SetSimulationControlEvent
                {
                    state = SimulationControlType.Begin
                }
                );
        }

        else if (SteamVR_Actions.default_StartDoubleTap.GetStateDown(SteamVR_Input_Sources.Any))
        {
            Branelor.Logger.Log("Start Double Tapped");
            api.eventSystem.DispatchEvent(
                SimulationEventTypes.SetSimulationControlState,
                new SetSimulationControlEvent
                {
                    state = SimulationControlType.Pause
                }
                );
        }
        //MOVEMENT INPUT HANDLER
        CalculateMovement();
    }

    /// <summary>
    /// Handles input and updates the player based on the state of the trigger input.
    /// </summary>
    private void CalculateMovement()
    {
        // Quaternion that is aligned to the facing direction of the player in VR.
        Quaternion headYaw = Quaternion.Euler(new Vector3(0f, headVR.eulerAngles.y, 0f));
        Vector3 movement = Vector3.zero;

        // GetState stays true for as long as the left-hand move action is held, so movement
        // continues every frame while it is held.
        if (Valve.VR.SteamVR_Actions.default_Move.GetState(SteamVR_Input_Sources.LeftHand))
        {
            // The stick's y axis becomes forward z; for example, an axis of (0.5, -1) with
            // moveSensitivity 2 gives (1, 0, -2) before the ±maxSpeed bounds are applied to x and
            // z.
            currentMovementDirection = new Vector3(movementPressAxis[SteamVR_Input_Sources.LeftHand].axis.x, 0, movementPressAxis[SteamVR_Input_Sources.LeftHand].axis.y);
            currentMovementDirection *= moveSensitivity;

            currentMovementDirection.x = MathDefines.Clamp(currentMovementDirection.x, -maxSpeed, maxSpeed);
            currentMovementDirection.z = MathDefines.Clamp(currentMovementDirection.z, -maxSpeed, maxSpeed);

            // Only the head's yaw is used, so looking up or down never tilts movement into the
            // floor or sky; multiplying by Time.deltaTime makes the speed per second rather than
            // per frame.
            movement = (headYaw * currentMovementDirection) * Time.deltaTime;

            transform.position += movement;
        }
        else
        {
            // Clearing the vector stops the rig as soon as the action is released.
            currentMovementDirection = new Vector3(0, 0, 0);
        }

        if (Valve.VR.SteamVR_Actions.default_Move.GetStateDown(SteamVR_Input_Sources.RightHand))
        {
            // The right stick's x is rounded to a whole step and turned into a 90-degree snap: 0.7
            // rounds to 1 and turns right, -0.8 rounds to -1 and turns left, and 0.3 rounds to 0
            // and gives no turn.
            transform.Rotate(Vector3.up * 90 * Mathf.RoundToInt(movementPressAxis[SteamVR_Input_Sources.RightHand].axis.x));
        }
    }
    #endregion
}
