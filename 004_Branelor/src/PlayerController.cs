using UnityEngine;

/// <summary>
/// NAME: PlayerController.cs
/// DESCRIPTION: This creates the PlayerController used in this version of the old BRANELOR code.
///   Further descriptions of what it does can be seen in the individual different methods.
/// </summary>
public class PlayerController : Branelor.UnityMonoBehaviour
{
    #region PlayerViewSettings
    [SerializeField]
    private playerView playerViewSelection;

    private enum playerView
    {
        FirstPerson,
        ThirdPerson
    }
    #endregion

    #region COMPONENTS
    private Transform player;
    private Animator anim;
    private Rigidbody Rb;
    private CapsuleCollider capsuleCollider;
    #endregion

    #region CHARACTER_CONTROLLER_VARIABLES
    public float groundRaycastDistance;
    private bool isGrounded;
    private bool isMoving;
    #endregion

    #region CAMERA_VARIABLES
    [SerializeField]
    [Header("Cameras and Positions")]
    private Transform playerCamera;
    [SerializeField]
    private Transform fpsCameraLocation;
    [SerializeField]
    private Transform thirdPersonCameraLocation;
    
    private Vector3 thirdPersonCameraRotatePoint;
    private Vector3 newCameraRotation;
    #endregion

    #region CONTROLLER_VALUES_AND_FORCES
    [SerializeField]
    [Header("Controller Values and Forces")]
    private float playerSpeed;

    [SerializeField]
    private float jumpForce;

    [SerializeField]
    private float playerCameraSpeed;

    [SerializeField]
    private float playerCameraClamp;

    [SerializeField]
    private float playerRotateSpeed;

    [SerializeField]
    private float torsoTurningSpeed;

    #endregion

    #region DEBUG_FIELDS_FOR_INPUT_CHECKIN
    [Header("INPUT DEBUGGING")]

    [SerializeField]
    private float verticalInput;

    [SerializeField]
    private float horizontalInput;

    [SerializeField]
    private float mouseVerticalInput;

    [SerializeField]
    private float mouseHorizontalInput;

    private float mouseHorizontalInputAccumulated;

    private float mouseVerticalInputAccumulated;

    #endregion

    // Start is called before the first frame update
    public override void Start()
    {
        base.Start();
        newCameraRotation = playerCamera.eulerAngles;
        //Initialise Player Components for Motion
        anim = GetComponent<Animator>();
        player = GetComponent<Transform>();
        Rb = GetComponent<Rigidbody>();

        // This must come after the GetComponent calls, because the first-person branch writes to
        // anim.
        InitializeCameraPositions();
    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();

        // The camera turns once a frame, by the mouse values stored by the last frame's input.
        UpdateCameraControls();

        // Aim in AnimatePlayer reads the axis values stored earlier this frame.
        PlayerInput();
        MovePlayer();
        AnimatePlayer();
    }

    /// <summary>
    /// The Game Update Tick
    /// </summary>
    public void FixedUpdate()
    {
        GroundCheck();
    }

    #region INPUT_HANDLERS

    /// <summary>
    /// Manage Player Input Here
    /// </summary>
    private void PlayerInput()
    {
        //Axis Inputs
        verticalInput = Input.GetAxis("Vertical");
        horizontalInput = Input.GetAxis("Horizontal");
        mouseHorizontalInput = Input.GetAxis("Mouse X");
        mouseVerticalInput = Input.GetAxis("Mouse Y");

        if (api.inputSystem.GetKeyDown(Branelor.KeyCode.V))
        {
            SwitchCameraView();
        }
    }
    #endregion

    #region CAMERA_VIEW_ADJUSTMENTS_AND_PRESETS
    private void InitializeCameraPositions()
    {
        switch (playerViewSelection)
        {
            case playerView.FirstPerson:

                //Change the postion to default based on the position you've selecte from the Inspector.
                playerCamera.position = fpsCameraLocation.position;
                playerCamera.rotation = fpsCameraLocation.rotation;
                anim.SetFloat("HorizontalAim", 0);

                break;
            case playerView.ThirdPerson:

                //Change the postion to default based on the position you've select from the Inspector.
                playerCamera.position = thirdPersonCameraLocation.position;
                playerCamera.rotation = thirdPersonCameraLocation.rotation;

                // Entering third person restarts the accumulated horizontal aim from zero.
                mouseHorizontalInputAccumulated = 0;
                break;
        }
    }

    private void SwitchCameraView()
    {
        //Simple check for which view you're in.
        if (playerViewSelection == playerView.ThirdPerson)
        {
            playerViewSelection = playerView.FirstPerson;
        }
        else
        {
            playerViewSelection = playerView.ThirdPerson;
        }

        InitializeCameraPositions();
    }
    #endregion

    #region MOVEMENT_HANDLERS

    /// <summary>
    /// The actual Moving the Player Function.
    /// </summary>
    private void MovePlayer()
    {
        //Calculate the vectors of previous setup.
        verticalInput = Input.GetAxis("Vertical");
        horizontalInput = Input.GetAxis("Horizontal");

        Vector3 MoveVector = new Vector3(horizontalInput, 0, verticalInput);

        MoveVector *= playerSpeed;
        MoveVector *= Time.deltaTime;

        // Translate works in local space, so input moves the player relative to its facing.
        player.Translate(MoveVector);

        // GetAxis is smoothed, so isMoving stays true until the axis settles back to exactly zero.
        if(verticalInput == 0 && horizontalInput == 0)
        {
            isMoving = false;
        }
        else
        {
            isMoving = true;
        }

        //Set the animator bool to check whether moving or not 

        anim.SetBool("isMoving", isMoving);
    }

    private void UpdateCameraControls()
    {
        switch (playerViewSelection)
        {
            case playerView.FirstPerson:
                UpdateFirstPersonCamera();
                break;
            case playerView.ThirdPerson:
                UpdateThirdPersonCamera();
                break;
        }
    }

    private void UpdateFirstPersonCamera()
    {

        //Orient the Camera towards Input Vector
        newCameraRotation.y += mouseHorizontalInput * playerCameraSpeed;
        // The x and y of newCameraRotation accumulate pitch and yaw in degrees. Subtracting Mouse
        // Y makes moving the mouse up look up.
        newCameraRotation.x -= mouseVerticalInput * playerCameraSpeed;


        //Apply Evulstions to prevent pivoting over.
        newCameraRotation.x = Mathf.Clamp(newCameraRotation.x, -playerCameraClamp, playerCameraClamp);

        //Apply Camera Rotation
        playerCamera.rotation = Quaternion.Euler(newCameraRotation.x, newCameraRotation.y, newCameraRotation.z);

        //Set the Player to have his Body Rotate with the Camera.
        Quaternion torsoRotation = Quaternion.Euler(0, playerCamera.eulerAngles.y, 0);
        // Slerp clamps t to [0,1]. A playerRotateSpeed of 1 snaps the body to the camera yaw each
        // step, and 0 never turns it.
        player.rotation = Quaternion.Slerp(player.rotation, torsoRotation, playerRotateSpeed);

        ///Set Transforms for Torso Motions; up and down
        float interpolant = Mathf.InverseLerp(playerCameraClamp, -playerCameraClamp, newCameraRotation.x);

        //Reverse the sign, so that the Animation rig acknowledges the Positveness correctly.
        float aimPoint = Mathf.Lerp(-1, 1, interpolant);
        // Example with playerCameraClamp 60: pitch 60 (looking down) gives interpolant 0 and aim
        // -1, pitch 0 gives aim 0, and pitch -60 gives +1.
        anim.SetFloat("VerticalAim", aimPoint);

        anim.SetFloat("Turning", mouseHorizontalInput);
    }

    private void UpdateThirdPersonCamera()
    {
        // The sum grows by input times the frame's time.
        mouseHorizontalInputAccumulated += mouseHorizontalInput * Time.deltaTime;
        // The LookAt below runs before the pivot is recomputed. It aims at the pivot from the
        // previous step, which is the world origin on the first one.
        anim.SetFloat("HorizontalAim", mouseHorizontalInputAccumulated);

        // LOOK AT THAT CAMERA ORIENTATION !
        playerCamera.LookAt(thirdPersonCameraRotatePoint);

        if (mouseHorizontalInputAccumulated < 1 && mouseHorizontalInputAccumulated > -1)
        {
            // The pivot takes x and y from the third-person location and z from its root.
            thirdPersonCameraRotatePoint = new Vector3(thirdPersonCameraLocation.position.x, thirdPersonCameraLocation.position.y, thirdPersonCameraLocation.root.position.z);
            playerCamera.RotateAround(thirdPersonCameraRotatePoint, Vector3.up, mouseHorizontalInput * playerCameraSpeed);
        }
        else if (mouseHorizontalInputAccumulated >= 1 || mouseHorizontalInputAccumulated <= -1)
        {
            Quaternion torsoRotation = Quaternion.Euler(0, playerCamera.eulerAngles.y, 0);

        }
        Branelor.Logger.Log(mouseHorizontalInputAccumulated.ToString());
    }
    #endregion

    #region GROUND COLLISION CHECKS
    private void GroundCheck()
    {
        RaycastHit groundHit;
        // The ray starts 0.5 above the pivot, so groundRaycastDistance must exceed 0.5 to reach
        // below the feet. A distance of 0.6 detects ground up to 0.1 under the pivot.
        Ray groundRayCast = new Ray(transform.position + new Vector3(0, 0.5f, 0), Vector3.down);

        if(Physics.Raycast(groundRayCast, out groundHit, groundRaycastDistance))
        {
            isGrounded = true;
        }

        else
        {
            isGrounded = false;
        }
    }

    private void OnDrawGizmos()
    {
        // This draws the same origin and direction as the ground ray.
        Gizmos.DrawRay(new Ray(transform.position + new Vector3(0, 0.5f, 0), Vector3.down));
    }
    #endregion

    #region ANIMATION_HANDLERS

    private void AnimatePlayer()
    {
        anim.SetFloat("VerticalInput", verticalInput);
        anim.SetFloat("HorizontalInput", horizontalInput);

        Aim();
        Reload();

        if(Input.GetKeyDown(KeyCode.C))
        {
            Crouch();
        }

        if(Input.GetKeyDown(KeyCode.P))
        {
            Prone();
        }

        if(Input.GetKeyDown(KeyCode.Space))
        {
            Jump();
        }

        if(Input.GetKeyDown(KeyCode.Backspace))
        {
            Death();
        }
    }

    #endregion

    private void Crouch()
    {
        // The toggle reads the animator's own bool, so the animator holds the crouch state.
        if (anim.GetBool("isCrouching") == false)
        {
            anim.SetBool("isCrouching", true);
        }
        else
        {
            anim.SetBool("isCrouching", false);
        }
    }

    private void Prone()
    {
        if (anim.GetBool("isCrouchToProne") == false)
        {
            anim.SetBool("isCrouchToProne", true);
        }
        else
        {
            anim.SetBool("isCrouchToProne", false);
        }
    }

    private void Jump()
    {
        // isGrounded is refreshed only in FixedUpdate, so it can lag input by a fixed step.
        if(isGrounded)
        {
            Vector3 jumpVector = new Vector3(0, jumpForce, 0);
            //Apply Vertical Impulse
            Rb.AddForceAtPosition(jumpVector, transform.position, ForceMode.Impulse);
            anim.SetTrigger("isJumping");
            // Jumping also leaves crouch.
            anim.SetBool("isCrouching", false);

        }
    }

    private void Reload()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            // Reload triggers only while grounded; otherwise the key press is dropped.
            if (isGrounded)
            {
                anim.SetTrigger("isReloading");
            }
        }
    }

    private void Aim()
    {
        //If the player has started aiming
        if (Input.GetMouseButtonDown(1) && verticalInput == 0 && horizontalInput == 0)
        {
            // Aiming starts only when standing still. Releasing the button ends it even while
            // moving.
            anim.SetBool("isAiming", true);
        }

        //Else if they are aiming and letcgo.
        if (Input.GetMouseButtonUp(1))
        {
            anim.SetBool("isAiming", false);
        }
    }

    private void Death()
    {
        anim.SetTrigger("isDead");
        // Disabling the component stops Update and FixedUpdate, so no input or camera control runs
        // after death.
        enabled = false;
    }
}
