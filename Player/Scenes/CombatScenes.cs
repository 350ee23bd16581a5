using Branelor;
using Branelor.AI;
using Branelor.Combat;
using Branelor.Examples;
using Branelor.Math.Easing;
using Branelor.Physics;
using Branelor.UI;
using EPOOutline;
using Quasator.Rendering;
using UnityEngine;
using UnityEngine.Events;

namespace Player.Scenes
{
    /// <summary>
    /// The combat, AI and entity display examples: the HUD and modal-dialog bench, suppression from a shot, the accuracy
    /// calculators, AI bots that acquire targets and fire, name tags and combat text, highlighting and inspection. Each
    /// holds its entry point, a UnityLogger bootstrap and the objects and systems its job uses.
    /// </summary>
    public static class CombatScenes
    {
        /// <summary>
        /// Player (100 health) holds the equipped Rifle (30 rounds); the Hud shows them; P and O open the dialogs that
        /// the modal system pools from the Resources prefabs.
        /// </summary>
        [Scene("ExampleHud")]
        public static void Hud()
        {
            SceneKit.EntryPoint<ExampleHud>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            GameObject player = Soldier("Player", 0f, 0f, 0f);
            Armoury(Rifle(player));
            SceneKit.Hud(SceneKit.Canvas("Hud"));
            GameObject entities = SceneKit.Bootstrap<UnityGameObjectSystemBootstrap>(("m_priority", -48)).gameObject;
            // After the UI system (priority 0), which registers the dialogs it creates.
            SceneKit.Bootstrap<ModalDialogDisplayFromResourcePoolingSystemBootstrap>(("entitySystem", entities), ("m_priority", 1));
            Host.AddResource("SingleButtonModalDialogMenu", Host.Prefab(() => SceneKit.ModalDialog<SingleButtonModalDialogMenu>("OkButton").gameObject));
            Host.AddResource("DoubleButtonModalDialogMenu", Host.Prefab(() => SceneKit.ModalDialog<DoubleButtonModalDialogMenu>("ConfirmButton", "DenyButton", "Deny").gameObject));
        }

        /// <summary>
        /// Enemy stands 1 m beside the screen centre's ray, 10 m ahead of the camera; a click weighs the shot against it.
        /// </summary>
        [Scene("ExampleWeapon")]
        public static void Weapon()
        {
            SceneKit.EntryPoint<ExampleWeapon>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<DefaultSuppressionSystemBootstrap>();
            Soldier("Enemy", 1f, 0f, 10f);
        }

        /// <summary>
        /// A wall 10 m ahead of the camera; a hit there spawns the Hit preset. The random-spread calculator is
        /// bootstrapped; the entry point's UseRandomSpreadAccuracyCalculator (an inspector toggle) picks it.
        /// </summary>
        [Scene("ExampleShooterAccuracy")]
        public static void ShooterAccuracy()
        {
            SceneKit.EntryPoint<ExampleShooterAccuracy>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<RandomSpreadAccuracyCalculatorSystemBootstrap>();
            SceneKit.Add<BoxCollider>(SceneKit.Object("Wall", 0f, 0f, 10f), ("size", new UnityEngine.Vector3(20f, 20f, 0.2f)));
            SceneKit.Add<UnityGameObjectCache>(SceneKit.Object("GameObjectCache"), ("m_cache", new System.Collections.Generic.List<GameObject> { Host.Prefab(() => SceneKit.Object("Hit")) }));
        }

        /// <summary>
        /// Blue (Blufor) and Red (Opfor) AI soldiers 20 m apart acquire each other and exchange fire once a second until
        /// one is dead.
        /// </summary>
        [Scene("ExampleTargetAcquisition")]
        public static void TargetAcquisition()
        {
            SceneKit.EntryPoint<ExampleTargetAcquisition>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            var blue = Bot("Blue", Forces.Blufor, 0f);
            var red = Bot("Red", Forces.Opfor, 20f);
            SceneKit.Add<TargetSearcherBootstrap>(blue.owner);
            SceneKit.Add<TargetSearcherBootstrap>(red.owner);
            AiCombat(blue, red);
        }

        /// <summary>
        /// The enemy bot (Opfor) faces the Player (Blufor, suppressible) 20 m away; the Hud tracks the Player and the
        /// combat text shows over whoever is hit or suppressed.
        /// </summary>
        [Scene("ExampleBotMatch")]
        public static void BotMatch()
        {
            GameObject player = Soldier("Player", 0f, 0f, 0f);
            SceneKit.Add<TeamBootstrap>(player, ("data", new Team { force = Forces.Blufor }));
            SceneKit.Add<AgentBootstrap>(player);
            var enemy = Bot("Enemy", Forces.Opfor, 20f);
            SceneKit.Set(SceneKit.EntryPoint<ExampleBotMatch>(), ("playerGo", player), ("enemyGo", enemy.owner));
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            AiCombat(Rifle(player), enemy);
            GameObject canvas = SceneKit.Canvas();
            SceneKit.Hud(SceneKit.Object("Hud", canvas));
            SceneKit.CombatText(canvas);
        }

        /// <summary>
        /// The fake-event buttons call the entry point's handlers for Target, whose name tag and combat text show over it.
        /// </summary>
        [Scene("ExampleEntityDataDisplay")]
        public static void EntityDataDisplay()
        {
            GameObject target = Soldier("Target", 0f, 0f, 5f);
            var app = SceneKit.Add<ExampleEntityDataDisplay>(SceneKit.Object("EntryPoint"), ("m_target", target));
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            EntityDisplays(app.ToggleName, app.HealthEvent, app.SuppressiveAttackEvent, app.SuppressionEvent);
        }

        /// <summary>
        /// The camera looks at Crate (inspectable, outlinable) 5 m ahead; Target stands 2 m to its right, where the
        /// Shooter bot 20 m away fires at it once a second; each shot leaves a SuppressionEffect and Suppressive Attack
        /// text at Target. The name tag and fake-event buttons are those of ExampleEntityDataDisplay.
        /// </summary>
        [Scene("QuasatorEntityDataDisplayDemo")]
        public static void QuasatorEntityDataDisplay()
        {
            GameObject target = SceneKit.Object("Target", 2f, 0f, 5f);
            SceneKit.Add<HealthBootstrap>(target, ("data", new Health { current = 100f, max = 100f }));
            SceneKit.Add<TeamBootstrap>(target, ("data", new Team { force = Forces.Blufor }));
            var shooter = Bot("Shooter", Forces.Opfor, 25f);
            SceneKit.Add<TargetSearcherBootstrap>(shooter.owner);
            GameObject raycast = SceneKit.Bootstrap<RaycastScreenCenterSystemBootstrap>().gameObject;
            var app = SceneKit.Add<QuasatorEntityDataDisplayDemo>(SceneKit.Object("EntryPoint"), ("m_target", target), ("m_highlightRaycastSystem", raycast));
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            SceneKit.Bootstrap<EPOutlineHighlightSystemBootstrap>();
            AiCombat(shooter);
            Inspectable("Crate", 0f, 0f, 5f);
            SceneKit.Object("SuppressionEffect").SetActive(false);
            EntityDisplays(app.ToggleName, app.HealthEvent, app.SuppressiveAttackEvent, app.SuppressionEvent);
        }

        /// <summary>
        /// The mouse over Crate (5 m ahead, highlightable and inspectable) outlines it; a click shows its DataPanel.
        /// </summary>
        [Scene("ExampleHighlightInspection")]
        public static void HighlightInspection()
        {
            SceneKit.EntryPoint<ExampleHighlightInspection>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            SceneKit.Add<HighlightableBootstrap>(Inspectable("Crate", 0f, 0f, 5f));
            GameObject panel = SceneKit.Object("DataPanel", SceneKit.Canvas());
            panel.SetActive(false);
            GameObject lines = SceneKit.Object("Lines", panel);
            LabelUGUI line = SceneKit.Label("DataLine", lines, "");
            line.gameObject.SetActive(false);
            // The menu before the panel's image, as the UI system keeps one element per object: the first.
            var menu = SceneKit.Add<EntityDataDisplay3DPanelMenu>(panel);
            SceneKit.Set(menu, ("m_panel", SceneKit.Add<ImageUGUI>(panel)), ("m_displayLineLayout", SceneKit.Add<LayoutGroup>(lines)), ("m_displayLineTemplate", line));
        }

        /// <summary>
        /// A named object with health and a sphere collider.
        /// </summary>
        private static GameObject Soldier(string name, float x, float y, float z)
        {
            GameObject go = SceneKit.Object(name, x, y, z);
            SceneKit.Add<HealthBootstrap>(go, ("data", new Health { current = 100f, max = 100f }));
            SceneKit.Add<SphereCollider>(go, ("radius", 0.5f));
            return go;
        }

        /// <summary>
        /// A rifle (30 rounds, 10 damage, half a second between shots) under owner, to equip to it.
        /// </summary>
        private static EquipmentSystemBootstrap.EquipmentAttacher Rifle(GameObject owner)
        {
            GameObject rifle = SceneKit.Object(owner.name + "Rifle", owner);
            WeaponBootstrap weapon = SceneKit.Add<WeaponBootstrap>(rifle);
            SceneKit.Add<AmmoCapacityBootstrap>(rifle, ("data", new AmmoCapacity { currentRounds = 30, maxRounds = 30 }));
            SceneKit.Add<DamageBootstrap>(rifle, ("data", new Damage { min = 10f, max = 10f }));
            SceneKit.Add<AttackTimerBootstrap>(rifle, ("data", new AttackTimer { duration = 0.5f }));
            return new EquipmentSystemBootstrap.EquipmentAttacher { owner = owner, weapon = weapon };
        }

        /// <summary>
        /// The health, equipment (equipping the weapons) and weapon action systems.
        /// </summary>
        private static (GameObject health, GameObject equipment, GameObject weaponAction) Armoury(params EquipmentSystemBootstrap.EquipmentAttacher[] weapons)
        {
            GameObject health = SceneKit.Bootstrap<HealthSystemBootstrap>().gameObject;
            GameObject equipment = SceneKit.Bootstrap<EquipmentSystemBootstrap>(("m_equipmentAttachments", weapons)).gameObject;
            return (health, equipment, SceneKit.Bootstrap<WeaponActionSystemBootstrap>(("equipmentSystem", equipment)).gameObject);
        }

        /// <summary>
        /// An AI soldier of a force: health, collider, team, a 50 m attack range, a single target, AI control and a rifle.
        /// </summary>
        private static EquipmentSystemBootstrap.EquipmentAttacher Bot(string name, Forces force, float z)
        {
            GameObject go = Soldier(name, 0f, 0f, z);
            SceneKit.Add<TeamBootstrap>(go, ("data", new Team { force = force }));
            SceneKit.Add<AgentBootstrap>(go);
            SceneKit.Add<AttackRangeBootstrap>(go, ("data", new AttackRange { min = 0f, max = 50f }));
            SceneKit.Add<SingleTargetBootstrap>(go);
            SceneKit.Add<AIControlledBootstrap>(go);
            return Rifle(go);
        }

        /// <summary>
        /// Target acquisition and the attack behaviour over the armoury, with shots relayed in single player, resolved
        /// (hits logged, suppression) and aimed from reference points.
        /// </summary>
        private static void AiCombat(params EquipmentSystemBootstrap.EquipmentAttacher[] weapons)
        {
            var armoury = Armoury(weapons);
            SceneKit.Bootstrap<RangeBasedOppositeTeamTargetAcquisitionSystemBootstrap>();
            SceneKit.Bootstrap<FireAtSingleTargetAttackBehaviourSystemBootstrap>(("equipmentSystem", armoury.equipment),
                ("weaponActionSystem", armoury.weaponAction), ("healthSystem", armoury.health));
            GameObject suppression = SceneKit.Bootstrap<DefaultSuppressionSystemBootstrap>().gameObject;
            GameObject resolution = SceneKit.Bootstrap<DefaultCombatResolutionSystemBootstrap>(("suppressionSystem", suppression)).gameObject;
            SceneKit.Bootstrap<SinglePlayerEventRelaySystemBootstrap>(("weaponActionSystemBootstrap", armoury.weaponAction), ("combatResolutionSystem", resolution));
            SceneKit.Bootstrap<ProjectileHitCalculationSystemBootstrap>(("m_logHits", true));
            GameObject transforms = SceneKit.Bootstrap<UnityMonoTransformSystemBootstrap>(("m_priority", -49)).gameObject;
            SceneKit.Bootstrap<DefaultReferencePointSystemBootstrap>(("transformSystem", transforms));
        }

        /// <summary>
        /// A box with health that can be inspected and carries a disabled outline.
        /// </summary>
        private static GameObject Inspectable(string name, float x, float y, float z)
        {
            GameObject go = SceneKit.Object(name, x, y, z);
            SceneKit.Add<HealthBootstrap>(go, ("data", new Health { current = 100f, max = 100f }));
            SceneKit.Add<InspectableBootstrap>(go);
            SceneKit.Add<BoxCollider>(go);
            SceneKit.Add<Outlinable>(go).enabled = false;
            return go;
        }

        /// <summary>
        /// The name tag (an inactive NameTag template copied over the entity) and the combat text, with their systems,
        /// and the buttons ToggleName, HealthEvent, SuppressiveAttackEvent and SuppressionEvent calling the handlers.
        /// </summary>
        private static void EntityDisplays(UnityAction toggleName, UnityAction health, UnityAction suppressiveAttack, UnityAction suppression)
        {
            GameObject canvas = SceneKit.Canvas();
            GameObject tag = SceneKit.Object("NameTag", canvas);
            tag.SetActive(false);
            SceneKit.Add<EntityNameTag3DMenu>(tag, ("m_nameTag", SceneKit.Label("Label", tag, "")));
            SceneKit.Bootstrap<EntityDataMenuDisplaySystemBootstrap>(("m_displayMenu", tag));
            SceneKit.Bootstrap<EntityCombatEventTextDisplaySystemBootstrap>(("displayMenuInternal", SceneKit.CombatText(canvas)));
            SceneKit.Button("ToggleName", canvas, "Toggle Name", toggleName);
            SceneKit.Button("HealthEvent", canvas, "Health Event", health);
            SceneKit.Button("SuppressiveAttackEvent", canvas, "Suppressive Attack Event", suppressiveAttack);
            SceneKit.Button("SuppressionEvent", canvas, "Suppression Event", suppression);
        }
    }
}
