using System.Collections.Generic;
using Branelor;
using Branelor.Combat;
using Branelor.Examples;
using Branelor.Input;
using UnityEngine;
using Valve.VR;

namespace Player.Scenes
{
    /// <summary>
    /// The controller scenes: the VR rig driven by SteamVR actions, the desktop controller, the animated first/third
    /// person PlayerController, and the hitscan Weapon with its attachment nodes.
    /// </summary>
    public static class ControllerScenes
    {
        /// <summary>
        /// A VR rig (ExampleVRController) with its head camera; the stick is the default MovementDirection action.
        /// </summary>
        [Scene("ExampleVRController")]
        public static void VRController()
        {
            SceneKit.EntryPoint<UnityApplicationEntryPoint>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            GameObject rig = SceneKit.Object("VRRig");
            Camera head = SceneKit.MainCamera("Head");
            head.transform.SetParent(rig.transform, false);
            head.transform.localPosition = new UnityEngine.Vector3(0f, 1.7f, 0f);
            SceneKit.Add<ExampleVRController>(rig, ("movementPressAxis", SteamVR_Actions.default_MovementDirection), ("headVR", head.transform),
                ("moveSensitivity", 2f), ("maxSpeed", 1.5f));
        }

        /// <summary>
        /// A player with the desktop SimpleMovement controller and its camera.
        /// </summary>
        [Scene("ExampleNonVRController")]
        public static void NonVRController()
        {
            SceneKit.EntryPoint<ExampleNonVRController>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            GameObject player = SceneKit.Object("Player");
            SceneKit.MainCamera().transform.SetParent(player.transform, false);
            SceneKit.Add<SimpleMovementWrapper>(player);
        }

        /// <summary>
        /// An animated character on the ground with the PlayerController (first person), its camera locations and its camera
        /// (looking 10 degrees down).
        /// </summary>
        [Scene("PlayerController")]
        public static void PlayerControllerScene()
        {
            SceneKit.EntryPoint<UnityApplicationEntryPoint>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.Add<BoxCollider>(SceneKit.Object("Ground", 0f, -0.5f, 0f), ("size", new UnityEngine.Vector3(20f, 1f, 20f)));
            GameObject player = SceneKit.Object("Player");
            Camera camera = SceneKit.MainCamera();
            camera.transform.SetParent(player.transform, false);
            camera.transform.rotation = UnityEngine.Quaternion.Euler(10f, 0f, 0f);
            GameObject fpsCameraLocation = SceneKit.Object("FpsCameraLocation", 0f, 1.7f, 0.1f, player);
            fpsCameraLocation.transform.rotation = camera.transform.rotation;
            SceneKit.Add<Animator>(player);
            SceneKit.Add<Rigidbody>(player);
            SceneKit.Add<PlayerController>(player, ("groundRaycastDistance", 0.6f), ("playerCamera", camera.transform),
                ("fpsCameraLocation", fpsCameraLocation.transform),
                ("thirdPersonCameraLocation", SceneKit.Object("ThirdPersonCameraLocation", 0f, 2f, -3f, player).transform),
                ("playerSpeed", 2f), ("jumpForce", 5f), ("playerCameraSpeed", 1f), ("playerCameraClamp", 60f), ("playerRotateSpeed", 1f),
                ("torsoTurningSpeed", 1f));
        }

        /// <summary>
        /// A weapon held before the main camera, with a scope mount and a barrel mount (only the scope is wanted), its
        /// muzzle, and a target 5 m ahead; the muzzle flash, impact and attachments are presets in the cache.
        /// </summary>
        [Scene("Weapon")]
        public static void WeaponScene()
        {
            SceneKit.EntryPoint<UnityApplicationEntryPoint>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            Camera camera = SceneKit.MainCamera();
            camera.transform.position = new UnityEngine.Vector3(0f, 1f, 0f);
            var presets = new Dictionary<string, GameObject>();
            foreach (string name in new[] { "MuzzleFlash", "BulletImpact", "Scope", "Barrel" })
            {
                presets[name] = Host.Prefab(() => SceneKit.Add<ParticleSystem>(SceneKit.Object(name)).gameObject);
            }
            SceneKit.Add<UnityGameObjectCache>(SceneKit.Object("UnityGameObjectCache"), ("m_cache", new List<GameObject>(presets.Values)));
            SceneKit.Add<BoxCollider>(SceneKit.Object("Target", 0f, 1f, 5f));

            GameObject weapon = SceneKit.Object("Weapon", 0.2f, 0.8f, 0.5f);
            var nodes = new List<WeaponAttachmentNode>();
            foreach (var (mount, type) in new[] { ("ScopeMount", WeaponAttachmentTypes.Scope), ("BarrelMount", WeaponAttachmentTypes.Barrel) })
            {
                nodes.Add(SceneKit.Add<WeaponAttachmentNode>(SceneKit.Object(mount, weapon), ("Attachments", new List<GameObject> { presets[type.ToString()] }),
                    ("attachmentSelection", type)));
            }
            SceneKit.Add<Weapon>(weapon, ("attachmentNodes", nodes), ("desiredWeaponAttachments", WeaponAttachmentTypes.Scope),
                ("weaponMuzzleFireNode", SceneKit.Object("Muzzle", 0f, 0.8f, 1f, weapon).transform),
                ("muzzleVfx", presets["MuzzleFlash"].GetComponent<ParticleSystem>()), ("bulletImpactVfx", presets["BulletImpact"].GetComponent<ParticleSystem>()),
                ("shootDistance", 100f));
        }
    }
}
