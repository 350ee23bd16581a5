using System.Collections.Generic;
using System.IO;
using System.Linq;
using Branelor;
using Branelor.AI;
using Branelor.Combat;
using Branelor.Gameplay;
using Branelor.Input;
using Branelor.Lorvafen;
using Branelor.Math;
using Branelor.Math.Easing;
using Branelor.Movement;
using Branelor.Network;
using Branelor.Network.MLAPI;
using Branelor.Scenario;
using Branelor.UI;
using EPOOutline;
using MLAPI;
using Quasator;
using UnityEngine;
using UnityEngine.AI;
using LocationID = Branelor.Movement.LocationID;
using Path = System.IO.Path;
using SimulationID = Branelor.Scenario.SimulationID;
using Team = Branelor.Combat.Team;
using UDropdown = UnityEngine.UI.Dropdown;
using Vector3 = UnityEngine.Vector3;

namespace Player.Scenes
{
    /// <summary>
    /// The Quasator application: the react-to-contact drill in its two scenes and with digital twins, the AI vision
    /// demo and the training-scenario parser.
    /// </summary>
    public static class QuasatorScenes
    {
        /// <summary>
        /// The drill: two blue AI soldiers (lead and trail fire team) walk a two-point path north through the ambush
        /// zone (z 4) and the call-shift-fire zone (z 16); two red AI soldiers wait at z 25 with cover at z 22 and a flank
        /// position east. A trainee spawns at a blue (Team Leader, Rifleman) or red (Rifleman) player spawn.
        /// </summary>
        [Scene("RazishReactToFire")]
        public static void RazishReactToFire()
        {
            Drill<RazishReactToFire>();
        }

        /// <summary>
        /// The drill of RazishReactToFire; a jammed weapon shows "Weapon Jammed!" in the combat text.
        /// </summary>
        [Scene("ForestReactToFire")]
        public static void ForestReactToFire()
        {
            SceneKit.CombatText(Drill<ForestReactToFire>().menus);
        }

        /// <summary>
        /// The drill with the digital twins of Assets/Data/DigitalTwinData.json: the display menu's avatar dropdown
        /// previews each twin at the Marker; joining spawns the chosen twin.
        /// </summary>
        [Scene("DigitalTwinsDemo")]
        public static void DigitalTwinsDemo()
        {
            string json = File.ReadAllText(Path.Combine(Application.dataPath, "Data", "DigitalTwinData.json"));
            DigitalTwinData[] twins = Newtonsoft.Json.JsonConvert.DeserializeObject<DigitalTwinData[]>(json);
            var (demo, menus) = Drill<DigitalTwinsDemo>(twins.Select(t => Host.Prefab(() => SceneKit.Object(t.menuDisplayAsset))),
                twins.Select(t => Soldier(t.runtimeAsset, Forces.Blufor, true,
                    go => SceneKit.Add<DigitalTwinDataBootstrapWrapper>(go, ("data", new DigitalTwinData { runtimeAsset = t.runtimeAsset })))));

            GameObject panel = SceneKit.Object("DigitalTwinDisplayMenu", menus);
            panel.SetActive(false);
            var display = SceneKit.Add<DigitalTwinDisplayMenu>(panel, ("m_demo", demo), ("marker", SceneKit.Object("Marker", 0f, 0f, -30f)));
            GameObject avatars = SceneKit.Object("AvatarDropdown", panel);
            UDropdown dropdown = SceneKit.Add<UDropdown>(avatars, ("captionText", SceneKit.Add<UnityEngine.UI.Text>(SceneKit.Object("AvatarLabel", avatars))));
            dropdown.AddOptions(twins.Select(t => t.firstName + " " + t.lastName).ToList());
            dropdown.onValueChanged.AddListener(display.SetAvatar);
            display.m_avatarDropdown = SceneKit.Add<DropdownUGUI>(avatars, ("m_dropdown", dropdown));
            foreach (string label in new[] { "Name", "Rank", "Weight", "Height", "Accuracy", "Speed" })
            {
                SceneKit.Set(display, "m_" + label.ToLowerInvariant() + "Label", SceneKit.Label(label, panel, ""));
            }
            GameObject avatarCam = SceneKit.Object("AvatarCamera", 0f, 1.5f, -27f);
            SceneKit.Set(demo, ("m_digitalTwinDataFile", new TextAsset(json)),
                ("m_avatarCam", SceneKit.Add<Camera>(avatarCam)), ("m_digitalTwinsDisplayMenu", display));
        }

        /// <summary>
        /// The patrol (view distance 20) looks north at Enemy1 in the open and Enemy2 behind a wall, both 10 m away, and at
        /// Enemy3 in the open 25 m away.
        /// </summary>
        [Scene("QuasatorAIVisionDemo")]
        public static void QuasatorAIVisionDemo()
        {
            GameObject patrol = SceneKit.Object("Patrol", 0f, 1f, 0f);
            SceneKit.Add<FieldOfViewBootstrap>(patrol, ("data", new FieldOfView { distance = 20f, angle = 90f }));
            GameObject[] enemies = { SceneKit.Object("Enemy1", -3f, 1f, 10f), SceneKit.Object("Enemy2", 3f, 1f, 10f), SceneKit.Object("Enemy3", -3f, 1f, 25f) };
            foreach (GameObject enemy in enemies)
            {
                SceneKit.Add<SphereCollider>(enemy, ("radius", 0.5f));
                SceneKit.Add<Outlinable>(enemy);
            }
            SceneKit.Add<BoxCollider>(SceneKit.Object("Wall", 1.5f, 1f, 5f), ("size", new Vector3(1f, 2f, 0.2f)));
            SceneKit.Add<QuasatorAIVisionDemo>(SceneKit.Object("EntryPoint"), ("m_patrol", patrol), ("m_enemies", enemies));
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
        }

        /// <summary>
        /// Parses Assets/Data/ReactToContact.json, named by its TextAsset.
        /// </summary>
        [Scene("TspParser")]
        public static void TspParser()
        {
            SceneKit.Add<TspParser>(SceneKit.Object("EntryPoint"), ("m_tspData", new TextAsset("") { name = "ReactToContact" }));
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
        }

        /// <summary>
        /// The drill's systems, agents, waypoints, prefabs, presets (and those given) and menus, with the entry point T
        /// and the given network players; returns the entry point and the Menus root.
        /// </summary>
        private static (T drill, GameObject menus) Drill<T>(IEnumerable<GameObject> presets = null, IEnumerable<GameObject> players = null) where T : BattleDrill
        {
            T drill = SceneKit.EntryPoint<T>("BattleDrill");
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera("SceneCamera");
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            GameObject transforms = SceneKit.Bootstrap<UnityMonoTransformSystemBootstrap>(("m_priority", -49)).gameObject;
            GameObject entities = SceneKit.Bootstrap<UnityGameObjectSystemBootstrap>(("m_priority", -48)).gameObject;
            GameObject health = SceneKit.Bootstrap<HealthSystemBootstrap>().gameObject;
            GameObject equipment = SceneKit.Bootstrap<EquipmentSystemBootstrap>(("m_equipmentAttachments", new EquipmentSystemBootstrap.EquipmentAttacher[0])).gameObject;
            GameObject weapons = SceneKit.Bootstrap<WeaponActionSystemBootstrap>(("equipmentSystem", equipment)).gameObject;
            GameObject suppression = SceneKit.Bootstrap<DefaultSuppressionSystemBootstrap>().gameObject;
            GameObject resolution = SceneKit.Bootstrap<DefaultCombatResolutionSystemBootstrap>(("suppressionSystem", suppression)).gameObject;
            SceneKit.Bootstrap<SinglePlayerEventRelaySystemBootstrap>(("weaponActionSystemBootstrap", weapons), ("combatResolutionSystem", resolution));
            SceneKit.Bootstrap<ProjectileHitCalculationSystemBootstrap>();
            SceneKit.Bootstrap<RangeBasedOppositeTeamTargetAcquisitionSystemBootstrap>();
            SceneKit.Bootstrap<FireAtSingleTargetAttackBehaviourSystemBootstrap>(("equipmentSystem", equipment), ("weaponActionSystem", weapons), ("healthSystem", health));
            SceneKit.Bootstrap<DefaultReferencePointSystemBootstrap>(("transformSystem", transforms));
            SceneKit.Bootstrap<WaypointSettingsSystemBootstrap>(("transformSystem", transforms));
            SceneKit.Bootstrap<InstantLookAtFollowSystemBootstrap>(("transformSystem", transforms), ("entitySystem", entities));
            SceneKit.Bootstrap<DefaultGameplayLogicEventListenerSystemBootstrap>();
            GameObject ids = SceneKit.Bootstrap<SimulationIDSystemBootstrap>().gameObject;
            GameObject socket = SceneKit.Bootstrap<AsyncTCPSocketSystemBootstrap>().gameObject;
            var gcs = new CoordinateSystem { system = GlobalCoordinateSystem.LeftHandedYUp, angleType = AngleType.Degrees, orientationType = OrientationType.Euler };
            SceneKit.Bootstrap<ProtobufLorvafenMessageDispatcherSystemBootstrap>(("socketSystem", socket), ("simulationIDSystem", ids), ("runtimeGcs", gcs), ("outputGcs", gcs));
            SceneKit.Add<UnityMonoAudioClipCache>(SceneKit.Object("AudioClips"), ("m_cache", new List<AudioClip> { new AudioClip { name = "AmbushStarted" }, new AudioClip { name = "ShiftFire" } }));

            // The session: the server's and each client's network entity, the trainees' players.
            var prefabs = new List<GameObject>
            {
                SceneKit.NetworkPrefab("ServerNetworkEntity", typeof(ServerToClientRpcs)),
                SceneKit.NetworkPrefab("ClientNetworkEntity", typeof(ClientToServerRpcs)),
                Soldier("NetworkPlayerBlufor", Forces.Blufor, true),
                Soldier("NetworkPlayerOpfor", Forces.Opfor, true),
            };
            prefabs.AddRange(players ?? new GameObject[0]);
            SceneKit.MlapiSession(prefabs);
            prefabs.Add(Host.Prefab(() =>
            {
                GameObject weapon = SceneKit.Object("Weapon");
                SceneKit.Add<WeaponBootstrap>(weapon);
                SceneKit.Add<AmmoCapacityBootstrap>(weapon, ("data", new AmmoCapacity { currentRounds = 30, maxRounds = 30 }));
                SceneKit.Add<DamageBootstrap>(weapon, ("data", new Damage { min = 25f, max = 25f }));
                SceneKit.Add<AttackTimerBootstrap>(weapon, ("data", new AttackTimer { duration = 1f }));
                SceneKit.Add<EquipmentSlotBootstrap>(weapon);
                return weapon;
            }));
            prefabs.Add(Host.Prefab(() => SceneKit.Object("BloodSplatter")));
            prefabs.Add(Host.Prefab(() => SceneKit.Object("BulletImpact")));
            prefabs.AddRange(presets ?? new GameObject[0]);
            SceneKit.Add<UnityGameObjectCache>(SceneKit.Object("UnityGameObjectCache"), ("m_cache", prefabs));

            // The AI: blue walks, red waits in ambush; each at the waypoint of its location id.
            Agent("BlueLeader", Forces.Blufor, 1, 0f, 0f, typeof(LeadFireTeamBootstrap));
            Agent("BlueRifleman", Forces.Blufor, 2, 3f, -2f, typeof(TrailFireTeamBootstrap));
            Agent("RedLeader", Forces.Opfor, 11, 0f, 25f, null);
            Agent("RedRifleman", Forces.Opfor, 12, 4f, 25f, null);
            BlueStart(1, 0f, 0f, null);
            BlueStart(2, 3f, -2f, null);
            BlueStart(3, -3f, -2f, RoleType.TeamLeader);
            BlueStart(4, -6f, -2f, RoleType.Rifleman);
            foreach (var (location, x) in new[] { (11, 0f), (12, 4f) })
            {
                SceneKit.Add<LocationIDBootstrap>(Waypoint("RedStart" + location, WaypointSettings.OpforSpawn | WaypointSettings.AISpawn, x, 25f), ("data", new LocationID { value = location }));
            }
            GameObject redSpawn = Waypoint("RedRiflemanSpawn", WaypointSettings.OpforSpawn | WaypointSettings.PlayerSpawn, 8f, 30f);
            SceneKit.Add<RoleBootstrap>(redSpawn, ("data", new Role { value = RoleType.Rifleman }));
            SceneKit.Add<LocationIDBootstrap>(redSpawn, ("data", new LocationID { value = 13 }));
            WaypointBootstrap[] path = { Waypoint("Path1", WaypointSettings.None, 0f, 10f).GetComponent<WaypointBootstrap>(), Waypoint("Path2", WaypointSettings.None, 0f, 18f).GetComponent<WaypointBootstrap>() };
            Zone("AmbushZone", WaypointSettings.Ambush, 4f);
            Zone("ShiftFireZone", WaypointSettings.CallShiftFireTrigger, 16f);
            Waypoint("BlueCover", WaypointSettings.Cover, -8f, 2f);
            Waypoint("RedCover", WaypointSettings.Cover, 0f, 22f);
            Waypoint("RedFlank", WaypointSettings.Flank, 15f, 25f);

            // The menus: connection, team and role, Lorvafen control, HUD, controls, name tags (the toast is a project resource).
            SceneKit.NetworkConnectionMenu();
            GameObject menus = SceneKit.Canvas("Menus");
            SceneKit.TeamRoleSelectionMenu(menus);
            GameObject control = SceneKit.Object("LorvafenMessageMenu", menus);
            control.SetActive(false);
            var lorvafen = SceneKit.Add<LorvafenMessageMenu>(control);
            SceneKit.Button("Begin", control, "Begin", lorvafen.BeginSimulation);
            SceneKit.Button("End", control, "End", lorvafen.EndSimulation);
            SceneKit.Hud(SceneKit.Object("Hud", menus));
            GameObject controls = SceneKit.Object("ControlsMenu", menus);
            controls.SetActive(false);
            SceneKit.Add<ControlsMenu>(controls);
            SceneKit.Label("ControlsText", controls, "1 reset, Tab cursor and HUD, F10 menus, F11 name tags, I renderer, Esc controls, Backspace export");
            GameObject tag = SceneKit.Object("NameTag", menus);
            tag.SetActive(false);
            // The menu first: a copy's entity goes to its first behaviour.
            drill.m_nameTagMenu = SceneKit.Add<EntityNameTag3DMenu>(tag, ("m_nameTag", SceneKit.Label("Label", tag, "")));
            SceneKit.Add<LookAtTargetBootstrap>(tag);

            SceneKit.Set(drill, ("m_bluforPath", path), ("m_ambushStartedClip", new AudioClip { name = "AmbushStarted" }), ("m_shiftFireClip", new AudioClip { name = "ShiftFire" }));
            return (drill, menus);
        }

        /// <summary>
        /// A soldier of a force: agent, team, force, role, location, health 100, a kinematic body with a capsule, a nav
        /// agent, an animated Avatar; a network player (network object, controls, a Cockpit camera) or an AI soldier
        /// (AI control, a 15 m attack range).
        /// </summary>
        private static GameObject Soldier(string name, Forces force, bool networkPlayer, System.Action<GameObject> add = null)
        {
            System.Func<GameObject> build = () =>
            {
                GameObject go = SceneKit.Object(name);
                SceneKit.Add<AgentBootstrap>(go);
                SceneKit.Add<TeamBootstrap>(go, ("data", new Team { force = force }));
                go.AddComponent(force == Forces.Blufor ? typeof(BluforBootstrap) : typeof(OpforBootstrap));
                SceneKit.Add<RoleBootstrap>(go);
                SceneKit.Add<LocationIDBootstrap>(go);
                SceneKit.Add<HealthBootstrap>(go, ("data", new Health { current = 100f, max = 100f }));
                SceneKit.Add<Rigidbody>(go, ("isKinematic", true));
                SceneKit.Add<CapsuleCollider>(go, ("height", 2f), ("radius", 0.4f));
                go.AddComponent<NavMeshAgent>();
                GameObject avatar = SceneKit.Object("Avatar", go);
                avatar.AddComponent<Animator>();
                SceneKit.Add<ReferencePointBootstrap>(avatar, ("data", new ReferencePoint { type = ReferencePointType.Animator }));
                if (networkPlayer)
                {
                    go.AddComponent<NetworkObject>();
                    go.AddComponent<NetworkPlayerAvatar>();
                    go.AddComponent<SimpleMovement>();
                    GameObject cockpit = SceneKit.Object("Cockpit", go);
                    cockpit.transform.localPosition = new Vector3(0f, 1.7f, 0f);
                    cockpit.AddComponent<Camera>();
                    SceneKit.Add<ReferencePointBootstrap>(cockpit, ("data", new ReferencePoint { type = ReferencePointType.First_Person_Camera }));
                }
                else
                {
                    SceneKit.Add<AIControlledBootstrap>(go);
                    SceneKit.Add<AttackRangeBootstrap>(go, ("data", new AttackRange { min = 0f, max = 20f }));
                }
                add?.Invoke(go);
                return go;
            };
            return networkPlayer ? Host.Prefab(build) : build();
        }

        /// <summary>
        /// An AI soldier in the scene at (x, 0, z) with its location id as its simulation id, exported with the scenario;
        /// red ones can be suppressed, blue ones search for targets from the start.
        /// </summary>
        private static void Agent(string name, Forces force, int location, float x, float z, System.Type fireTeam)
        {
            GameObject go = Soldier(name, force, false);
            go.transform.position = new Vector3(x, 0f, z);
            go.GetComponent<LocationIDBootstrap>().data = new LocationID { value = location };
            go.GetComponent<RoleBootstrap>().data = new Role { value = force == Forces.Blufor ? RoleType.Rifleman : RoleType.Insurgent };
            SceneKit.Add<SimulationIDBootstrap>(go, ("data", new SimulationID { id = location }));
            SceneKit.Add<ScenarioEntityBootstrap>(go, ("data", new ScenarioEntity { type = ScenarioEntityType.Agent, shape = Shape.Capsule }));
            if (fireTeam != null)
            {
                go.AddComponent(fireTeam);
                SceneKit.Add<TargetSearcherBootstrap>(go);
                SceneKit.Add<SingleTargetBootstrap>(go);
            }
            else
            {
                SceneKit.Add<SuppressionBootstrap>(go, ("data", new Suppression { threshold = 0.6f, recoveryRate = 0.1f }));
            }
        }

        /// <summary>
        /// A blue waypoint with a location id; with a role it is that role's player spawn, else an AI start.
        /// </summary>
        private static void BlueStart(int location, float x, float z, RoleType? role)
        {
            GameObject go = Waypoint("BlueStart" + location, WaypointSettings.BluforSpawn | (role != null ? WaypointSettings.PlayerSpawn : WaypointSettings.AISpawn), x, z);
            go.AddComponent<BluforBootstrap>();
            SceneKit.Add<LocationIDBootstrap>(go, ("data", new LocationID { value = location }));
            if (role != null)
            {
                SceneKit.Add<RoleBootstrap>(go, ("data", new Role { value = role.Value }));
            }
        }

        /// <summary>
        /// A waypoint with its Visual.
        /// </summary>
        private static GameObject Waypoint(string name, WaypointSettings flags, float x, float z)
        {
            GameObject go = SceneKit.Object(name, x, 0f, z);
            SceneKit.Add<WaypointBootstrap>(go, ("data", new Waypoint { flags = flags }));
            SceneKit.Add<ReferencePointBootstrap>(SceneKit.Object("Visual", go), ("data", new ReferencePoint { type = ReferencePointType.Renderer }));
            return go;
        }

        /// <summary>
        /// A trigger zone across the path at z, on the Ignore Raycast layer so that shots pass it.
        /// </summary>
        private static void Zone(string name, WaypointSettings flags, float z)
        {
            GameObject go = Waypoint(name, flags, 0f, z);
            go.layer = 2;
            SceneKit.Add<BoxCollider>(go, ("isTrigger", true), ("size", new Vector3(20f, 4f, 2f)));
        }
    }
}
