using System.Collections.Generic;
using Branelor;
using Branelor.Combat;
using Branelor.Examples;
using Branelor.Gameplay;
using Branelor.Input;
using Branelor.Math.Easing;
using Branelor.Movement;
using Branelor.Physics;
using Branelor.Rendering;
using UnityEngine;
using UnityEngine.AI;
using Quaternion = UnityEngine.Quaternion;
using Rigidbody = UnityEngine.Rigidbody;
using Vector3 = UnityEngine.Vector3;

namespace Player.Scenes
{
    /// <summary>
    /// The world, physics and presentation example scenes. Each holds its entry point, a UnityLogger bootstrap and what
    /// its job uses; art is a blank placeholder.
    /// </summary>
    public static class WorldScenes
    {
        /// <summary>
        /// A Cube at the origin and a Sphere behind it, on the line of sight of the main camera at (0, 0, -10), so the
        /// screen centre (960, 540) aims at both.
        /// </summary>
        [Scene("ExampleRaycast")]
        public static void Raycast()
        {
            SceneKit.EntryPoint<ExampleRaycast>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            Camera(0f, 0f, -10f);
            SceneKit.Add<BoxCollider>(SceneKit.Object("Cube", 0f, 0f, 0f));
            SceneKit.Add<SphereCollider>(SceneKit.Object("Sphere", 0f, 0f, 5f));
        }

        /// <summary>
        /// The Mover, with a NavMeshAgent, on a Ground seen from above: the screen centre aims at the origin and
        /// (1440, 810) at (5.13, 0, 2.89).
        /// </summary>
        [Scene("ExampleMovement")]
        public static void Movement()
        {
            GameObject mover = SceneKit.Object("Mover", 0f, 0f, -4f);
            SceneKit.Add<NavMeshAgent>(mover);
            SceneKit.Add<ExampleMovement>(SceneKit.Object("EntryPoint"), ("m_mover", mover));
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            GroundFromAbove();
        }

        /// <summary>
        /// Three Agents (Agent0 at (-2, 0, -4), Agent1 at (0, 0, -4), Agent2 at (2, 0, -2)) on the Ground seen from
        /// above, which ends 10 units from the origin.
        /// </summary>
        [Scene("ExampleFormations")]
        public static void Formations()
        {
            SceneKit.EntryPoint<ExampleFormations>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            GroundFromAbove();
            float[,] at = { { -2f, -4f }, { 0f, -4f }, { 2f, -2f } };
            for (int i = 0; i < 3; i++)
            {
                GameObject agent = SceneKit.Object("Agent" + i, at[i, 0], 0f, at[i, 1]);
                SceneKit.Add<NavMeshAgent>(agent);
                SceneKit.Add<AgentBootstrap>(agent);
            }
        }

        /// <summary>
        /// Two BluforSpawn waypoints, at (-5, 0, -10) and at (5, 0, -10) turned 90 degrees, and an OpforSpawn waypoint at
        /// (0, 0, 10) turned 180 degrees.
        /// </summary>
        [Scene("ExampleWaypoint")]
        public static void Waypoint()
        {
            SceneKit.EntryPoint<ExampleWaypoint>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            GameObject transform = SceneKit.Bootstrap<UnityMonoTransformSystemBootstrap>().gameObject;
            SceneKit.Bootstrap<WaypointSettingsSystemBootstrap>(("transformSystem", transform));
            Waypoint("BluforSpawn0", -5f, -10f, 0f, WaypointSettings.BluforSpawn);
            Waypoint("BluforSpawn1", 5f, -10f, 90f, WaypointSettings.BluforSpawn);
            Waypoint("OpforSpawn", 0f, 10f, 180f, WaypointSettings.OpforSpawn);
        }

        /// <summary>
        /// The Player holds its Weapon (reference point Weapon_00), which holds its MuzzleFlash (Weapon_Attack_Focus_00)
        /// with the attachment Resources BlueParticleSystem.
        /// </summary>
        [Scene("ExampleReferencePoints")]
        public static void ReferencePoints()
        {
            SceneKit.EntryPoint<ExampleReferencePoints>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            GameObject transform = SceneKit.Bootstrap<UnityMonoTransformSystemBootstrap>().gameObject;
            SceneKit.Bootstrap<DefaultReferencePointSystemBootstrap>(("transformSystem", transform));
            GameObject blue = Effect("BlueParticleSystem");
            Host.AddResource("BlueParticleSystem", blue);

            GameObject player = SceneKit.Object("Player");
            GameObject weapon = SceneKit.Object("Weapon", 0.3f, 1.2f, 0.4f, player);
            SceneKit.Add<ReferencePointBootstrap>(weapon, ("data", new ReferencePoint { type = ReferencePointType.Weapon_00 }), ("referenceTarget", player));
            GameObject muzzle = SceneKit.Object("MuzzleFlash", 0.3f, 1.2f, 1f, weapon);
            SceneKit.Add<ReferencePointBootstrap>(muzzle, ("data", new ReferencePoint { type = ReferencePointType.Weapon_Attack_Focus_00 }), ("referenceTarget", weapon));
            var attachment = new Attachment { method = EntityCreationMethod.Resource };
            SceneKit.Add<AttachmentTargetBootstrap>(muzzle, ("data", new AttachmentTarget { attachements = new[] { attachment } }), ("attachments", new[] { blue }));
        }

        /// <summary>
        /// The preset RedParticleSystem in the GameObject cache, the scene object GreenParticleSystem at (0, 0, 5) and
        /// Resources BlueParticleSystem.
        /// </summary>
        [Scene("ExampleParticleEffects")]
        public static void ParticleEffects()
        {
            SceneKit.EntryPoint<ExampleParticleEffects>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Add<UnityGameObjectCache>(SceneKit.Object("GameObjectCache"), ("m_cache", new List<GameObject> { Effect("RedParticleSystem") }));
            SceneKit.Add<ParticleSystem>(SceneKit.Object("GreenParticleSystem", 0f, 0f, 5f));
            Host.AddResource("BlueParticleSystem", Effect("BlueParticleSystem"));
        }

        /// <summary>
        /// The clip boom (1 s) in the audio clip list.
        /// </summary>
        [Scene("ExampleAudio")]
        public static void Audio()
        {
            SceneKit.EntryPoint<ExampleAudio>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            AudioClip boom = AudioClip.Create("boom", 44100, 1, 44100, false);
            SceneKit.Add<UnityMonoAudioClipCache>(SceneKit.Object("AudioClipList"), ("m_cache", new List<AudioClip> { boom }));
        }

        /// <summary>
        /// The Cube with its Animator, and the panel whose controls call the entry point: TriggerButton, FloatInput,
        /// IntInput, BoolToggle and PlayButton.
        /// </summary>
        [Scene("ExampleAnimation")]
        public static void Animation()
        {
            ExampleAnimation app = SceneKit.EntryPoint<ExampleAnimation>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Add<Animator>(SceneKit.Object("Cube"));
            GameObject canvas = SceneKit.Canvas();
            SceneKit.Button("TriggerButton", canvas, "Trigger", app.ActivateTrigger);
            SceneKit.InputField("FloatInput", canvas, app.SetFloatParam);
            SceneKit.InputField("IntInput", canvas, app.SetIntParam);
            SceneKit.Toggle("BoolToggle", canvas, "Bool", false, app.SetBoolParam);
            SceneKit.Button("PlayButton", canvas, "Play", app.PlayAnimation);
        }

        /// <summary>
        /// The Player character on the Ground: Animator, Rigidbody, capsule and the PlayerController, which moves it
        /// from the movement keys and sets the animator's parameters; the main camera at its first-person location.
        /// </summary>
        [Scene("ExampleCharacterAnimation")]
        public static void CharacterAnimation()
        {
            SceneKit.EntryPoint<ExampleCharacterAnimation>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.Add<BoxCollider>(SceneKit.Object("Ground", 0f, -0.5f, 0f), ("size", new Vector3(20f, 1f, 20f)));
            GameObject player = SceneKit.Object("Player");
            SceneKit.Add<Animator>(player);
            SceneKit.Add<Rigidbody>(player);
            SceneKit.Add<CapsuleCollider>(player, ("center", new Vector3(0f, 1f, 0f)));
            Camera camera = Camera(0f, 1.6f, 0.2f);
            camera.transform.SetParent(player.transform);
            SceneKit.Add<PlayerController>(player, ("playerCamera", camera.transform),
                ("fpsCameraLocation", SceneKit.Object("FirstPersonCameraLocation", 0f, 1.6f, 0.2f, player).transform),
                ("thirdPersonCameraLocation", SceneKit.Object("ThirdPersonCameraLocation", 0.5f, 2f, -2.5f, player).transform),
                ("groundRaycastDistance", 0.6f), ("playerSpeed", 2f), ("jumpForce", 300f), ("playerCameraSpeed", 2f),
                ("playerCameraClamp", 60f), ("playerRotateSpeed", 1f), ("torsoTurningSpeed", 1f));
        }

        /// <summary>
        /// The Player (Rigidbody, capsule, RigidbodyCharacterController and rigidbody event listener) 0.1 short of a
        /// Crate (Rigidbody and box) ahead of it.
        /// </summary>
        [Scene("ExampleCollision")]
        public static void Collision()
        {
            SceneKit.EntryPoint<ExampleCollision>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            GameObject player = SceneKit.Object("Player");
            SceneKit.Add<Rigidbody>(player);
            SceneKit.Add<CapsuleCollider>(player, ("center", new Vector3(0f, 1f, 0f)));
            SceneKit.Add<RigidbodyCharacterController>(player);
            SceneKit.Add<UnityRigidbodyEventListener>(player);
            GameObject crate = SceneKit.Object("Crate", 0f, 0.5f, 1.1f);
            SceneKit.Add<Rigidbody>(crate);
            SceneKit.Add<BoxCollider>(crate);
        }

        /// <summary>
        /// The main camera at (0, 1, -10), and the transform, easing and ease-shake system bootstraps.
        /// </summary>
        [Scene("ExampleCameraShake")]
        public static void CameraShake()
        {
            SceneKit.EntryPoint<ExampleCameraShake>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            Camera(0f, 1f, -10f);
            GameObject transform = SceneKit.Bootstrap<UnityMonoTransformSystemBootstrap>().gameObject;
            GameObject easing = SceneKit.Bootstrap<EasingSystemBootstrap>().gameObject;
            SceneKit.Bootstrap<EaseShakeSystemBootstrap>(("transformSystem", transform), ("easingSystem", easing));
        }

        /// <summary>
        /// The Cube with Health 100 of 100, and the easing system bootstrap.
        /// </summary>
        [Scene("ExampleEasing")]
        public static void Easing()
        {
            SceneKit.EntryPoint<ExampleEasing>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            SceneKit.Add<HealthBootstrap>(SceneKit.Object("Cube"), ("data", new Health { current = 100f, max = 100f }));
        }

        /// <summary>
        /// The Player at the origin with a FieldOfView of 60 degrees, 10 units and 4 panels; a Wall 5 units ahead, from
        /// x = -0.5 to 4.5; the material FieldOfView in the material list, and the FieldOfViewToggle that calls Show.
        /// </summary>
        [Scene("ExampleFieldOfView")]
        public static void FieldOfView()
        {
            ExampleFieldOfView app = SceneKit.EntryPoint<ExampleFieldOfView>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Add<FieldOfViewBootstrap>(SceneKit.Object("Player"), ("data", new FieldOfView { angle = 60f, distance = 10f, fidelity = 4 }));
            SceneKit.Add<BoxCollider>(SceneKit.Object("Wall", 2f, 0f, 5.5f), ("size", new Vector3(5f, 2f, 1f)));
            var material = new Material(Shader.Find("Standard")) { name = "FieldOfView" };
            SceneKit.Add<UnityMaterialCache>(SceneKit.Object("MaterialList"), ("m_cache", new List<Material> { material }));
            SceneKit.Toggle("FieldOfViewToggle", SceneKit.Canvas(), "Field of view", true, app.Show);
        }

        private static Camera Camera(float x, float y, float z)
        {
            Camera camera = SceneKit.MainCamera();
            camera.transform.position = new Vector3(x, y, z);
            return camera;
        }

        /// <summary>
        /// A 20 by 20 Ground whose top is at y = 0 and the main camera 10 units above the origin looking down (+x is
        /// screen right, +z screen up).
        /// </summary>
        private static void GroundFromAbove()
        {
            Camera(0f, 10f, 0f).transform.rotation = Quaternion.Euler(90f, 0f, 0f);
            SceneKit.Add<BoxCollider>(SceneKit.Object("Ground", 0f, -0.5f, 0f), ("size", new Vector3(20f, 1f, 20f)));
        }

        private static void Waypoint(string name, float x, float z, float yaw, WaypointSettings flags)
        {
            GameObject waypoint = SceneKit.Object(name, x, 0f, z);
            waypoint.transform.rotation = Quaternion.Euler(0f, yaw, 0f);
            SceneKit.Add<WaypointBootstrap>(waypoint, ("data", new Waypoint { flags = flags }));
        }

        /// <summary>
        /// A blank particle effect prefab.
        /// </summary>
        private static GameObject Effect(string name)
        {
            return Host.Prefab(() =>
            {
                GameObject go = new GameObject(name);
                go.AddComponent<ParticleSystem>();
                return go;
            });
        }
    }
}
