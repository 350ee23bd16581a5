/*
 * Builds the ExampleMLAPINetwork scene in four steps: systems, network prefabs, spawn waypoints
 * and UI. The transform system's object is shared by the reference point and waypoint settings
 * systems, and the equipment system's object feeds the weapon action system. Prefabs are built
 * through Host.Prefab and all go into the game object cache; the session gets all but the weapon.
 * The spawn loop numbers its waypoints with one counter that runs across both teams.
 */
using System.Collections.Generic;
using Branelor;
using Branelor.Combat;
using Branelor.Input;
using Branelor.Math.Easing;
using Branelor.Movement;
using Branelor.Network.MLAPI;
using Branelor.Scenario;
using Branelor.UI;
using MLAPI;
using UnityEngine;
using LocationID = Branelor.Movement.LocationID;

namespace Player.Scenes
{
    /// <summary>
    /// The MLAPI session: the network system with its NetworkManager, the network prefabs (the server's and each
    /// remote client's entity with the RPCs, the blue and red robots) and the Weapon preset, two spawn waypoints a team,
    /// the connection menu, the team and role menu and the HUD. Remote clients join through the Player's `join`.
    /// </summary>
    public static class MlapiScenes
    {
        [Scene("ExampleMLAPINetwork")]
        public static void MLAPINetwork()
        {
            SceneKit.EntryPoint<ExampleMLAPINetwork>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera("SceneCamera");
            // The priority is set to -49. Only the object is kept, because later bootstraps take
            // it by reference.
            GameObject transforms = SceneKit.Bootstrap<UnityMonoTransformSystemBootstrap>(("m_priority", -49)).gameObject;
            // An empty attachment list, so no weapon is attached when the scene starts.
            GameObject equipment = SceneKit.Bootstrap<EquipmentSystemBootstrap>(("m_equipmentAttachments", new EquipmentSystemBootstrap.EquipmentAttacher[0])).gameObject;
            SceneKit.Bootstrap<WeaponActionSystemBootstrap>(("equipmentSystem", equipment));
            SceneKit.Bootstrap<DefaultReferencePointSystemBootstrap>(("transformSystem", transforms));
            SceneKit.Bootstrap<WaypointSettingsSystemBootstrap>(("transformSystem", transforms));
            SceneKit.Bootstrap<SimulationIDSystemBootstrap>();
            SceneKit.Bootstrap<EasingSystemBootstrap>();

            // Each network entity prefab carries the RPC type passed with it.
            GameObject server = SceneKit.NetworkPrefab("ServerNetworkEntity", typeof(ServerToClientRpcs));
            GameObject client = SceneKit.NetworkPrefab("ClientNetworkEntity", typeof(ClientToServerRpcs));
            GameObject blue = Robot("NetworkPlayerRobotBlue");
            GameObject red = Robot("NetworkPlayerRobotRed");
            // The weapon preset starts with its safety on and a full 30-round magazine, and has an
            // equipment slot.
            GameObject weapon = Host.Prefab(() =>
            {
                GameObject go = SceneKit.Object("Weapon");
                SceneKit.Add<WeaponBootstrap>(go, ("data", new Branelor.Combat.Weapon { isSafetyOn = true }));
                SceneKit.Add<AmmoCapacityBootstrap>(go, ("data", new AmmoCapacity { currentRounds = 30, maxRounds = 30 }));
                SceneKit.Add<EquipmentSlotBootstrap>(go);
                return go;
            });
            // The cache holds all five prefabs, the weapon included.
            SceneKit.Add<UnityGameObjectCache>(SceneKit.Object("UnityGameObjectCache"), ("m_cache", new List<GameObject> { server, client, blue, red, weapon }));
            // Only the four networked prefabs go to the session; the weapon stays out of it.
            SceneKit.MlapiSession(new[] { server, client, blue, red });

            // location is read for x before the pre-increment below, so ids run 1 to 4 while x
            // runs 0 to 30.
            int location = 0;
            // Trace: BlueTeamLeader at (0, 0, -20) with id 1, BlueRifleman at (10, 0, -20) with id
            // 2, RedTeamLeader at (20, 0, 20) with id 3, and RedRifleman at (30, 0, 20) with id 4.
            foreach (var (team, side) in new[] { ("Blue", WaypointSettings.BluforSpawn), ("Red", WaypointSettings.OpforSpawn) })
            {
                foreach (RoleType role in new[] { RoleType.TeamLeader, RoleType.Rifleman })
                {
                    GameObject waypoint = SceneKit.Object(team + role, location * 10, 0, team == "Blue" ? -20 : 20);
                    // The flags combine the team's spawn side with FrontLocation.
                    SceneKit.Add<WaypointBootstrap>(waypoint, ("data", new Waypoint { flags = side | WaypointSettings.FrontLocation }));
                    SceneKit.Add<RoleBootstrap>(waypoint, ("data", new Role { value = role }));
                    SceneKit.Add<LocationIDBootstrap>(waypoint, ("data", new LocationID { value = ++location }));
                    // Each waypoint gets a child Front reference point.
                    SceneKit.Add<ReferencePointBootstrap>(SceneKit.Object("Front", waypoint), ("data", new ReferencePoint { type = ReferencePointType.Front }));
                }
            }

            // All the menus below share this one canvas.
            GameObject canvas = SceneKit.Canvas();
            GameObject connection = SceneKit.Object("NetworkConnectionMenu", canvas);
            NetworkConnectionMenu menu = SceneKit.Add<NetworkConnectionMenu>(connection);
            GameObject disconnected = Panel("DisconnectedPanel", connection);
            GameObject connected = Panel("ConnectedPanel", connection);
            GameObject templates = SceneKit.Object("Templates", canvas);
            // Templates is hidden so the ClientNameItem template never shows itself.
            templates.SetActive(false);
            // m_panels is ordered disconnected, connecting, connected. The connecting panel is
            // created inline here, since nothing else refers to it.
            SceneKit.Set(menu,
                ("m_ipField", SceneKit.InputField("IP", disconnected)),
                ("m_portField", SceneKit.InputField("Port", disconnected)),
                ("m_playerNameField", SceneKit.InputField("PlayerName", disconnected)),
                ("m_passwordField", SceneKit.InputField("Password", disconnected)),
                ("m_startHostButton", SceneKit.Button("StartHost", disconnected, "Host", menu.OnStartHost)),
                ("m_startServerButton", SceneKit.Button("StartServer", disconnected, "Server", menu.OnStartServer)),
                ("m_connectClientButton", SceneKit.Button("Connect", disconnected, "Connect", menu.OnStartClient)),
                ("m_clientList", SceneKit.Add<LayoutGroup>(SceneKit.Object("ClientList", connected))),
                ("m_clientNameItem", SceneKit.Label("ClientNameItem", templates, "")),
                ("m_panels", new[] { disconnected.GetComponent<ImageUGUI>(), Panel("ConnectingPanel", connection).GetComponent<ImageUGUI>(), connected.GetComponent<ImageUGUI>() }));
            // The fields default to the loopback address and port 7777.
            menu.m_ipField.text = "127.0.0.1";
            menu.m_portField.text = "7777";
            // The Disconnect button is bound to the menu but not stored on it, unlike the start
            // buttons.
            SceneKit.Button("Disconnect", connected, "Disconnect", menu.OnDisconnect);

            SceneKit.TeamRoleSelectionMenu(canvas);

            SceneKit.Hud(SceneKit.Object("Hud", canvas));
        }

        /// <summary>
        /// Each panel gets an ImageUGUI so that GetComponent can put it into m_panels.
        /// </summary>
        private static GameObject Panel(string name, GameObject parent)
        {
            GameObject panel = SceneKit.Object(name, parent);
            SceneKit.Add<ImageUGUI>(panel);
            return panel;
        }

        /// <summary>
        /// A network player: an agent with team, role, location and health, moved by its owner's character controller,
        /// with a third-person camera point behind it.
        /// </summary>
        private static GameObject Robot(string name)
        {
            // The builder adds most components with default data; only health is set, to 100 of
            // 100.
            return Host.Prefab(() =>
            {
                GameObject go = SceneKit.Object(name);
                go.AddComponent<NetworkObject>();
                go.AddComponent<NetworkPlayerAvatar>();
                go.AddComponent<Rigidbody>();
                go.AddComponent<RigidbodyCharacterController>();
                go.AddComponent<AgentBootstrap>();
                go.AddComponent<TeamBootstrap>();
                go.AddComponent<RoleBootstrap>();
                go.AddComponent<LocationIDBootstrap>();
                SceneKit.Add<HealthBootstrap>(go, ("data", new Health { current = 100, max = 100 }));
                GameObject eye = SceneKit.Object("ThirdPerson", go);
                // The camera point sits 2 m up and 4 m behind the robot, in the robot's local
                // space.
                eye.transform.localPosition = new UnityEngine.Vector3(0, 2, -4);
                eye.AddComponent<Camera>();
                SceneKit.Add<ReferencePointBootstrap>(eye, ("data", new ReferencePoint { type = ReferencePointType.Third_Person_Behind_Camera }));
                return go;
            });
        }
    }
}
