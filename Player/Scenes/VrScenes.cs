/*
 * Builds a networked VR avatar scene through SceneKit calls. Core bootstraps come first, and the
 * transform system's GameObject is shared with the reference point system. The avatar then gets a
 * NetworkObject and VRIK, with the head camera and two controller objects feeding the solver. A
 * rifle with a muzzle reference point is equipped to the avatar. VrikMlapi is wired to all of
 * these, and the NetworkManager's host calls are bound to two buttons.
 */
using Branelor;
using Branelor.Combat;
using MLAPI;
using RootMotion.FinalIK;
using UnityEngine;
using Valve.VR;

namespace Player.Scenes
{
    /// <summary>
    /// The networked VR avatar (VrikMlapi).
    /// </summary>
    public static class VrScenes
    {
        /// <summary>
        /// A VR avatar (a NetworkObject with VRIK and VrikMlapi): its head camera, the controllers that are the VRIK hand
        /// targets, the rifle equipped in the right hand with its muzzle (Weapon_Attack_Focus_00), and the solvers that a
        /// remote peer's copy of the avatar moves. A NetworkManager with Host and Disconnect buttons wired to it.
        /// </summary>
        [Scene("VrikMlapi")]
        public static void VrikMlapiScene()
        {
            SceneKit.EntryPoint<UnityApplicationEntryPoint>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>(("logEvents", true));
            // The GameObject is kept so the reference point bootstrap below can point at this same
            // transform system.
            GameObject transforms = SceneKit.Bootstrap<UnityMonoTransformSystemBootstrap>(("m_priority", -49)).gameObject;
            SceneKit.Bootstrap<DefaultReferencePointSystemBootstrap>(("transformSystem", transforms));

            GameObject avatar = SceneKit.Object("VRAvatar");
            NetworkObject networkObject = SceneKit.Add<NetworkObject>(avatar);
            VRIK vrik = SceneKit.Add<VRIK>(avatar);
            Camera head = SceneKit.MainCamera("Head");
            head.transform.SetParent(avatar.transform, false);
            head.transform.localPosition = new UnityEngine.Vector3(0f, 1.7f, 0f);
            // This reads the world position only after parenting and the 1.7 offset, so the IK
            // head starts where the camera actually sits.
            vrik.solver.spine.IKPositionHead = head.transform.position;
            // The chained assignment gives the camera and the IK head the same 10 degree downward
            // pitch.
            vrik.solver.spine.IKRotationHead = head.transform.rotation = UnityEngine.Quaternion.Euler(10f, 0f, 0f);
            GameObject left = SceneKit.Object("LeftController", -0.3f, 1.2f, 0.4f, avatar);
            left.transform.rotation = UnityEngine.Quaternion.Euler(0f, -30f, 0f);
            GameObject right = SceneKit.Object("RightController", 0.3f, 1.2f, 0.4f, avatar);
            right.transform.rotation = UnityEngine.Quaternion.Euler(0f, 30f, 0f);
            // The controller objects become the VRIK hand targets, so the arms reach for them.
            vrik.solver.leftArm.target = left.transform;
            vrik.solver.rightArm.target = right.transform;

            // The rifle is a child of the right controller, so it follows the right hand target.
            GameObject rifle = SceneKit.Object("Rifle", 0.3f, 1.2f, 0.6f, right);
            WeaponBootstrap weapon = SceneKit.Add<WeaponBootstrap>(rifle, ("data", new Branelor.Combat.Weapon()));
            // The muzzle is parented to the rifle, and its reference point names the rifle as its
            // target.
            SceneKit.Add<ReferencePointBootstrap>(SceneKit.Object("Muzzle", 0.3f, 1.2f, 1f, rifle),
                ("data", new ReferencePoint { type = ReferencePointType.Weapon_Attack_Focus_00 }), ("referenceTarget", rifle));
            // The attacher pairs the avatar as owner with the WeaponBootstrap created on the
            // rifle.
            SceneKit.Bootstrap<EquipmentSystemBootstrap>(("m_equipmentAttachments",
                new[] { new EquipmentSystemBootstrap.EquipmentAttacher { owner = avatar, weapon = weapon } }));

            // The three solver transforms are empty children of the avatar, set up to be moved for
            // a remote peer's copy.
            SceneKit.Add<VrikMlapi>(avatar, ("vrClient", networkObject), ("vrikController", vrik),
                ("neckSolver", SceneKit.Object("NeckSolver", avatar).transform),
                ("leftControllerSolver", SceneKit.Object("LeftControllerSolver", avatar).transform),
                ("rightControllerSolver", SceneKit.Object("RightControllerSolver", avatar).transform),
                ("movementPressAxis", SteamVR_Actions.default_MovementDirection), ("headVR", head.transform), ("moveSensitivity", 2f), ("maxSpeed", 1.5f));

            NetworkManager manager = SceneKit.Add<NetworkManager>(SceneKit.Object("NetworkManager"));
            GameObject canvas = SceneKit.Canvas();
            // The buttons take the manager's methods as callbacks, so the manager must exist
            // before they are created.
            SceneKit.Button("Host", canvas, "Host", manager.StartHost);
            SceneKit.Button("Disconnect", canvas, "Disconnect", manager.StopHost);
        }
    }
}
