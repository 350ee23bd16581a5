/*
 * Builds the ExampleLorvafen scene in three passes: systems, then the entities the example names,
 * then the menus. Each Bootstrap call returns a component whose gameObject is passed by name to
 * the bootstraps created after it. So the order is fixed: socket and ID system before the
 * dispatcher, suppression before combat resolution, equipment before weapon actions, and weapons
 * and combat before the event relay. The equipment bootstrap is kept so the player's weapon can be
 * attached once both exist.
 */
using System.Linq;
using Branelor;
using Branelor.Combat;
using Branelor.Examples;
using Branelor.Gameplay;
using Branelor.Lorvafen;
using Branelor.Math;
using Branelor.Math.Easing;
using Branelor.Network;
using Branelor.Scenario;
using Branelor.Terrain;
using Branelor.UI;
using EPOOutline;
using Quasator.Rendering;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

namespace Player.Scenes
{
    /// <summary>
    /// The Lorvafen bridge's example: the connection menu, the TCP socket and the protobuf dispatcher (its gRPC server
    /// on the entry point's m_grpcPort, 5001), the systems its services call (event relay, weapons, time of day,
    /// geo reference, reference points, outline highlight, toast), the entities the example names and its two menus.
    /// </summary>
    public static class LorvafenScenes
    {
        [Scene("ExampleLorvafen")]
        public static void Lorvafen()
        {
            SceneKit.EntryPoint<ExampleLorvafen>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            // The socket is kept because its object is handed to the dispatcher below.
            var socket = SceneKit.Bootstrap<AsyncTCPSocketSystemBootstrap>(("dispatchConnectionEvents", true));
            var ids = SceneKit.Bootstrap<SimulationIDSystemBootstrap>();
            // Left-handed with Y up matches Unity's own axes, and this one value is given as both
            // the runtime and the output frame.
            var gcs = new CoordinateSystem { system = GlobalCoordinateSystem.LeftHandedYUp, angleType = AngleType.Degrees, orientationType = OrientationType.Euler };
            SceneKit.Bootstrap<ProtobufLorvafenMessageDispatcherSystemBootstrap>(("socketSystem", socket.gameObject), ("simulationIDSystem", ids.gameObject),
                ("runtimeGcs", gcs), ("outputGcs", gcs));
            SceneKit.Bootstrap<WGS84GeoReferenceSystemBootstrap>();
            // The transform system is created inline only to feed the reference point system;
            // nothing else in this scene keeps it.
            SceneKit.Bootstrap<DefaultReferencePointSystemBootstrap>(("transformSystem", SceneKit.Bootstrap<UnityMonoTransformSystemBootstrap>().gameObject));
            var suppression = SceneKit.Bootstrap<DefaultSuppressionSystemBootstrap>();
            var combat = SceneKit.Bootstrap<DefaultCombatResolutionSystemBootstrap>(("suppressionSystem", suppression.gameObject));
            SceneKit.Bootstrap<ProjectileHitCalculationSystemBootstrap>();
            var equipment = SceneKit.Bootstrap<EquipmentSystemBootstrap>();
            var weapons = SceneKit.Bootstrap<WeaponActionSystemBootstrap>(("equipmentSystem", equipment.gameObject));
            SceneKit.Bootstrap<SinglePlayerEventRelaySystemBootstrap>(("weaponActionSystemBootstrap", weapons.gameObject), ("combatResolutionSystem", combat.gameObject));
            // The light is created on a new Directional Light object and handed to the time-of-day
            // system as its light.
            SceneKit.Bootstrap<DirectionalLightTimeOfDaySystemBootstrap>(("directionalLight", SceneKit.Add<Light>(SceneKit.Object("Directional Light"))));
            SceneKit.Bootstrap<EPOutlineHighlightSystemBootstrap>();
            // The setting takes an int, so the enum is cast; the toast system runs at low
            // priority.
            SceneKit.Bootstrap<ToastPopUpMessageSystemBootstrap>(("m_priority", (int)SystemPriority.Low));
            // Each name becomes a new AudioClip with only its name set. The cache thus holds two
            // clips, Contact and CeaseFire.
            SceneKit.Add<UnityMonoAudioClipCache>(SceneKit.Object("AudioClipCache"), ("m_cache", new[] { "Contact", "CeaseFire" }.Select(n => new AudioClip { name = n }).ToList()));

            // The Blufor team leader at the origin looking at the Opfor enemy 10 m ahead; its weapon; an area at (0, 5, 0).
            GameObject player = Soldier("Player_TeamLeader", Forces.Blufor, 0f);
            // Only the player gets HumanBootstrap; the enemy is built from the same Soldier helper
            // without it.
            SceneKit.Add<HumanBootstrap>(player);
            // Centre 1 and height 2 make the capsule span 0 to 2 m above the player's feet. The
            // radius is 0.4.
            SceneKit.Add<CapsuleCollider>(player, ("center", new Vector3(0f, 1f, 0f)), ("height", 2f), ("radius", 0.4f));
            // Kinematic, so the physics engine does not move the player on its own.
            SceneKit.Add<Rigidbody>(player, ("isKinematic", true));
            // The weapon sits on its own root object; only the attachment below links it to the
            // player.
            var weapon = SceneKit.Add<WeaponBootstrap>(SceneKit.Object("Weapon"));
            // The magazine starts full at 30 of 30 rounds.
            SceneKit.Add<AmmoCapacityBootstrap>(weapon.gameObject, ("data", new AmmoCapacity { currentRounds = 30, maxRounds = 30 }));
            // The equipment bootstrap was created before the player existed, so its attachment
            // list is replaced here with the single player–weapon pair.
            equipment.m_equipmentAttachments = new[] { new EquipmentSystemBootstrap.EquipmentAttacher { owner = player, weapon = weapon } };
            // At z 10 the enemy stands 10 m ahead of the player at the origin.
            GameObject enemy = Soldier("Enemy", Forces.Opfor, 10f);
            // A 1 × 2 × 1 box centred at 1 m covers the enemy from its feet to 2 m.
            SceneKit.Add<BoxCollider>(enemy, ("center", new Vector3(0f, 1f, 0f)), ("size", new Vector3(1f, 2f, 1f)));
            // Each pair gives a reference point type and its height: head 1.7, chest 1.3, pivot
            // 0.1, all within the 2 m box.
            foreach (var (type, y) in new[] { (ReferencePointType.Head, 1.7f), (ReferencePointType.Chest, 1.3f), (ReferencePointType.Pivot, 0.1f) })
            {
                // Each point is named after its type, e.g. "Head". It is created at height y and z
                // 10 under the enemy.
                SceneKit.Add<ReferencePointBootstrap>(SceneKit.Object(type.ToString(), 0f, y, 10f, enemy), ("data", new ReferencePoint { type = type }));
            }
            // The area is a 2 × 2 × 2 trigger centred at (0, 5, 0), so it spans heights 4 to 6.
            SceneKit.Add<BoxCollider>(SceneKit.Object("Area", 0f, 5f, 0f), ("isTrigger", true), ("size", new Vector3(2f, 2f, 2f)));
            // BattleEnvironment exists in the scene but starts inactive.
            SceneKit.Object("BattleEnvironment").SetActive(false);
            SceneKit.Object("Projectile");
            SceneKit.Object("Tool");

            // The connection menu is the only one left visible; the two menus built next hide
            // themselves.
            SceneKit.NetworkConnectionMenu();
            MessageMenu();
            ProxyMenu();
        }

        /// <summary>
        /// Places a soldier at (0, 0, z) with an agent, its force's team and health 100 of 100. Its
        /// Outlinable is switched off, so it starts without an outline.
        /// </summary>
        private static GameObject Soldier(string name, Forces force, float z)
        {
            GameObject go = SceneKit.Object(name, 0f, 0f, z);
            SceneKit.Add<AgentBootstrap>(go);
            SceneKit.Add<TeamBootstrap>(go, ("data", new Team { force = force }));
            SceneKit.Add<HealthBootstrap>(go, ("data", new Health { current = 100f, max = 100f }));
            SceneKit.Add<Outlinable>(go).enabled = false;
            return go;
        }

        /// <summary>
        /// A hidden LorvafenMessageMenu: the buttons Begin, End, Pause and Resume.
        /// </summary>
        private static void MessageMenu()
        {
            // The menu component goes on the canvas itself, so the buttons can bind its methods
            // directly.
            GameObject canvas = SceneKit.Canvas("LorvafenMessageMenu");
            var menu = canvas.AddComponent<LorvafenMessageMenu>();
            SceneKit.Button("Begin", canvas, "Begin", menu.BeginSimulation);
            SceneKit.Button("End", canvas, "End", menu.EndSimulation);
            SceneKit.Button("Pause", canvas, "Pause", menu.PauseSimulation);
            SceneKit.Button("Resume", canvas, "Resume", menu.ResumeSimulation);
            // The canvas is hidden only after every button is wired.
            canvas.SetActive(false);
        }

        /// <summary>
        /// A hidden LorvafenProxyMenu: the tab toggles EntityTab, EquipmentTab and ScenarioTab over their panels; the
        /// dropdowns Entities, Equipment, Players and AudioClips, each showing its selection in a child label named
        /// after it plus "Label"; the buttons (wired to the menu) Highlight, Position, EntityVisibility,
        /// LocationVisibility, Fire, UseObject and Suppress (entity panel), Malfunction and Repair (equipment panel),
        /// TimeOfDay (18:00), Weather, PlayAudio and SendFeedback with SendMsgInputField (scenario panel); the Messages
        /// list with its Message item.
        /// </summary>
        private static void ProxyMenu()
        {
            GameObject canvas = SceneKit.Canvas("LorvafenProxyMenu");
            // m_playerName matches the name given to the player object in Lorvafen.
            var menu = SceneKit.Add<LorvafenProxyMenu>(canvas, ("m_playerName", "Player_TeamLeader"));
            string[] tabs = { "Entity", "Equipment", "Scenario" };
            // The handlers are in the same order as tabs, so index i pairs each tab with its own
            // handler.
            UnityEngine.Events.UnityAction[] showTabs = { menu.ShowEntityTab, menu.ShowEquipmentTab, menu.ShowScenarioTab };
            var panels = tabs.Select(t => SceneKit.Add<ImageUGUI>(SceneKit.Object(t + "Panel", canvas))).ToArray();
            // Each toggle captures its index and calls its handler only when switched on, so
            // switching one off does nothing. For example, i = 1 gives the EquipmentTab toggle,
            // which calls ShowEquipmentTab.
            menu.m_panelToggles = tabs.Select((t, i) => SceneKit.Toggle(t + "Tab", canvas, t, false, on => { if (on) showTabs[i](); })).ToArray();
            menu.m_panels = panels;
            // The panels come in the tabs' order, so 0, 1 and 2 are the entity, equipment and
            // scenario panels.
            GameObject entity = panels[0].gameObject, equipment = panels[1].gameObject, scenario = panels[2].gameObject;
            menu.m_entitiesDropdown = Dropdown("Entities", entity);
            menu.m_equipmentDropdown = Dropdown("Equipment", equipment);
            menu.m_playersDropdown = Dropdown("Players", scenario);
            menu.m_audioClipsDropdown = Dropdown("AudioClips", scenario);
            SceneKit.Button("Highlight", entity, "Highlight", menu.OnSetHighlight);
            SceneKit.Button("Position", entity, "Set Position", menu.OnSetEntityPosition);
            SceneKit.Button("EntityVisibility", entity, "Entity Visible", menu.OnIsEntityVisible);
            SceneKit.Button("LocationVisibility", entity, "Location Visible", menu.OnIsLocationVisible);
            SceneKit.Button("Fire", entity, "Fire", menu.OnEntityFireWeapon);
            SceneKit.Button("UseObject", entity, "Use Object", menu.OnEntityUseObject);
            SceneKit.Button("Suppress", entity, "Suppress", menu.OnEntitySuppress);
            SceneKit.Button("Malfunction", equipment, "Malfunction", menu.OnWeaponMalfunctionClick);
            SceneKit.Button("Repair", equipment, "Repair", menu.OnEntityRepairObject);
            // The lambda fixes the hour at 18 to match the button's caption.
            SceneKit.Button("TimeOfDay", scenario, "18:00", () => menu.OnSetTimeOfDay(18));
            SceneKit.Button("Weather", scenario, "Rain", menu.OnSetWeather);
            SceneKit.Button("PlayAudio", scenario, "Play Audio", menu.OnPlayAudio);
            // The input field is neither stored on the menu nor given a handler.
            SceneKit.InputField("SendMsgInputField", scenario);
            SceneKit.Button("SendFeedback", scenario, "Send", menu.OnSendDisplayFeedBackMessage);
            GameObject messages = SceneKit.Object("Messages", canvas);
            menu.m_messageList = SceneKit.Add<Branelor.UI.LayoutGroup>(messages);
            // The label hangs on the canvas, not under Messages; the field name m_mesageLabel is
            // used as it stands.
            menu.m_mesageLabel = SceneKit.Label("Message", canvas, "");
            canvas.SetActive(false);
        }

        /// <summary>
        /// Makes an object named after the dropdown, with a Unity Dropdown whose caption Text sits
        /// on a child named name + "Label". It wraps the Dropdown in a DropdownUGUI, which it
        /// returns. For example, "Players" gets the child "PlayersLabel".
        /// </summary>
        private static DropdownUGUI Dropdown(string name, GameObject parent)
        {
            GameObject go = SceneKit.Object(name, parent);
            var dropdown = SceneKit.Add<UnityEngine.UI.Dropdown>(go, ("captionText", SceneKit.Add<UnityEngine.UI.Text>(SceneKit.Object(name + "Label", go))));
            return SceneKit.Add<DropdownUGUI>(go, ("m_dropdown", dropdown));
        }
    }
}
