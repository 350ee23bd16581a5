using System.Collections.Generic;
using System.Linq;
using Branelor.Audio;
using Branelor.Combat;
using Branelor.Events;
using Branelor.Terrain;
using Player;
using UnityEngine;
using Xunit;

namespace Branelor.Tests.Core
{
    /// <summary>
    /// The combat rules the shooting jobs rest on: shot resolution, suppression, accuracy, weapon timers and health,
    /// run in a scene started as the Player starts one (the program's physics, transform and event systems).
    /// </summary>
    public class CombatTests : System.IDisposable
    {
        private TestScene m_scene;

        public void Dispose() => m_scene?.Dispose();

        private static GameObject Soldier(string name, Forces force, float x, float z)
        {
            GameObject go = SceneKit.Object(name, x, 0f, z);
            SceneKit.Add<AgentBootstrap>(go);
            SceneKit.Add<TeamBootstrap>(go, ("data", new Team { force = force }));
            SceneKit.Add<HealthBootstrap>(go, ("data", new Health { current = 100f, max = 100f }));
            return go;
        }

        /// <summary>
        /// Blufor Shooter at the origin with a Rifle (damage 10-20, 2 of 30 rounds, 0.5 s between shots) and Friend
        /// at (1, 0, 10); Opfor Enemy at (0, 0, 10), the only one with a collider, and Flank at (4, 0, 5). Suppression
        /// threshold 0.6 within 10 m (the bootstrap's defaults).
        /// </summary>
        private TestScene Battle()
        {
            return m_scene = new TestScene(() =>
            {
                var suppression = SceneKit.Bootstrap<DefaultSuppressionSystemBootstrap>();
                SceneKit.Bootstrap<DefaultCombatResolutionSystemBootstrap>(("suppressionSystem", suppression.gameObject));
                SceneKit.Bootstrap<HealthSystemBootstrap>();
                SceneKit.Bootstrap<ProjectileHitCalculationSystemBootstrap>();
                var equipment = SceneKit.Bootstrap<EquipmentSystemBootstrap>();
                SceneKit.Bootstrap<WeaponActionSystemBootstrap>(("equipmentSystem", equipment.gameObject));

                GameObject shooter = Soldier("Shooter", Forces.Blufor, 0f, 0f);
                Soldier("Friend", Forces.Blufor, 1f, 10f);
                SceneKit.Add<SphereCollider>(Soldier("Enemy", Forces.Opfor, 0f, 10f));
                Soldier("Flank", Forces.Opfor, 4f, 5f);

                GameObject rifle = SceneKit.Object("Rifle");
                var weapon = SceneKit.Add<WeaponBootstrap>(rifle);
                SceneKit.Add<DamageBootstrap>(rifle, ("data", new Damage { min = 10f, max = 20f }));
                SceneKit.Add<AmmoCapacityBootstrap>(rifle, ("data", new AmmoCapacity { currentRounds = 2, maxRounds = 30 }));
                SceneKit.Add<AttackTimerBootstrap>(rifle, ("data", new AttackTimer { duration = 0.5f }));
                equipment.m_equipmentAttachments = new[] { new EquipmentSystemBootstrap.EquipmentAttacher { owner = shooter, weapon = weapon } };
            });
        }

        private static List<T> Listen<T>(TestScene scene, SimulationEventTypes type)
        {
            var events = new List<T>();
            scene.api.eventSystem.AddListener<T>(type, e => events.Add(e));
            return events;
        }

        [Fact]
        public void Combat_HitDamagesInRangeAndSuppressesOnlyTheOpposingForce()
        {
            TestScene scene = Battle();
            var combat = scene.Get<ICombatResolutionSystem>();
            var health = scene.Get<IHealthSystem>();
            var suppressed = Listen<SuppressiveAttackEvent>(scene, SimulationEventTypes.SuppressiveAttack);
            Entity shooter = scene["Shooter"], rifle = scene["Rifle"], enemy = scene["Enemy"], flank = scene["Flank"];

            AttackResult hit = combat.ResolveWeaponFire(new Attack { attacker = shooter, weapon = rifle, numAttacks = 1, trajectory = new Ray { origin = Vector3.zero, direction = new Vector3(0f, 0f, 1f) } });

            Assert.True(hit.isHit && hit.isSuppressive);
            Assert.Equal(enemy, hit.receiver);
            Assert.InRange(hit.damage, 10f, 20f);
            Assert.Equal(100f - hit.damage, health.GetHealth(enemy), 4);
            Assert.Equal(health.GetHealth(enemy), hit.health);
            Assert.Equal(100f, health.GetHealth(flank));
            // The shot passes through Enemy (full effect) and 4 m from Flank (1 - 4/10); no Blufor is suppressed.
            Assert.Equal(new[] { enemy, flank }, suppressed.Select(e => e.target).OrderBy(e => e.id));
            Assert.All(suppressed, e => Assert.Equal(hit.id, e.id));
            Assert.Equal(1f, scene.ecs.GetComponent<Suppression>(enemy).value, 4);
            Assert.Equal(0.6f, scene.ecs.GetComponent<Suppression>(flank).value, 4);
            Assert.Equal(0.6f, scene.ecs.GetComponent<Suppression>(flank).threshold);

            // An Opfor shot 5 m above the Blufor soldiers misses and suppresses only them, with the next attack id.
            suppressed.Clear();
            AttackResult miss = combat.ResolveWeaponFire(new Attack { attacker = enemy, weapon = rifle, numAttacks = 1, trajectory = new Ray { origin = new Vector3(0f, 5f, 0f), direction = new Vector3(0f, 0f, 1f) } });

            Assert.False(miss.isHit);
            Assert.Equal(0f, miss.damage);
            Assert.Equal(hit.id + 1, miss.id);
            Assert.Equal(100f - hit.damage, health.GetHealth(enemy), 4);
            Assert.Equal(new[] { shooter, scene["Friend"] }, suppressed.Select(e => e.target).OrderBy(e => e.id));
            Assert.All(suppressed, e => Assert.Equal(miss.id, e.id));
        }

        [Fact]
        public void Suppression_CrossingTheThresholdEitherWayRaisesOneEventAndValueStaysAtOrAboveZero()
        {
            TestScene scene = Battle();
            var suppression = scene.Get<ISuppressionSystem>();
            var crossed = Listen<SuppressionThresholdCrossedEvent>(scene, SimulationEventTypes.SuppressionThresholdCrossed);
            Entity enemy = scene["Enemy"];
            scene.ecs.AddComponent(enemy, new Suppression { threshold = 0.6f });

            float[] values = new[] { 0.5f, 0.1f, 0.4f, -0.2f, -2f }.Select(m => suppression.ModifySuppression(enemy, m)).ToArray();

            Assert.Equal(new[] { 0.5f, 0.6f, 1f, 0.8f, 0f }, values.Select(v => (float)System.Math.Round(v, 4)));
            Assert.Equal(new[] { true, false }, crossed.Select(e => e.overThreshold));
            Assert.Equal(0.6f, crossed[0].curr.value, 4);
            Assert.Equal(0f, scene.ecs.GetComponent<Suppression>(enemy).value);
        }

        [Fact]
        public void Accuracy_NoModificationKeepsTheRayAndRandomSpreadStaysWithinMaxSpreadLessAccuracy()
        {
            var ray = new Ray { origin = new Vector3(1f, 2f, 3f), direction = new Vector3(0f, 0f, 1f) };
            Assert.Equal(ray.direction, new NoModificationAccuracyCalculatorSystem().Calculate(ray, 0f).direction);

            var spread = new RandomSpreadAccuracyCalculatorSystem(0.2f);
            Assert.Equal(ray.direction, spread.Calculate(ray, 1f).direction);
            var directions = Enumerable.Range(0, 200).Select(_ => spread.Calculate(ray, 0.5f)).ToArray();
            Assert.All(directions, r => Assert.Equal(ray.origin, r.origin));
            Assert.All(directions, r => Assert.True(System.Math.Abs(r.direction.x) <= 0.1001f && System.Math.Abs(r.direction.y) <= 0.1001f && System.Math.Abs(r.direction.z - 1f) <= 0.1001f));
            Assert.Contains(directions, r => System.Math.Abs(r.direction.x) > 0.05f);
        }

        [Fact]
        public void Weapon_FireUsesRoundsAndWaitsItsAttackTimeReloadRefillsAfterItsDurationMalfunctionBlocksUntilRepairedOrExpired()
        {
            TestScene scene = Battle();
            var weapons = scene.Get<IWeaponActionSystem>();
            var reloaded = Listen<WeaponReloadFinishedEvent>(scene, SimulationEventTypes.WeaponReloadFinished);
            Entity rifle = scene["Rifle"];

            Assert.True(weapons.CanFire(rifle));
            weapons.Fire(rifle);
            Assert.Equal(1, weapons.GetNumLoadedRounds(rifle));
            scene.Run(0.4f);
            Assert.False(weapons.CanFire(rifle));
            scene.Run(0.2f);
            Assert.True(weapons.CanFire(rifle));
            weapons.Fire(rifle);
            scene.Run(0.6f);
            Assert.False(weapons.CanFire(rifle));

            weapons.Reload(rifle, 1f);
            scene.Run(0.9f);
            Assert.True(weapons.IsReloading(rifle));
            Assert.Equal(0, weapons.GetNumLoadedRounds(rifle));
            scene.Run(0.2f);
            Assert.Equal(30, weapons.GetNumLoadedRounds(rifle));
            Assert.True(weapons.CanFire(rifle));
            Assert.Equal(scene["Shooter"], Assert.Single(reloaded).reloader);

            weapons.Malfunction(rifle);
            scene.Run(2f);
            Assert.False(weapons.CanFire(rifle));
            weapons.Repair(rifle, 0.5f);
            scene.Run(0.6f);
            Assert.True(weapons.CanFire(rifle));

            weapons.Malfunction(rifle, 0.3f);
            Assert.False(weapons.CanFire(rifle));
            scene.Run(0.4f);
            Assert.True(weapons.CanFire(rifle));
        }

        [Fact]
        public void Equipment_EachItemKeepsTheSlotItIsEquippedInAndTheNextTakesTheSlotAfterIt()
        {
            TestScene scene = Battle();
            var equipment = scene.Get<IEquipmentSystem>();
            Entity friend = scene["Friend"], rifle = scene.api.entitySystem.Create("FriendRifle"), pistol = scene.api.entitySystem.Create("FriendPistol");

            Assert.Equal(new[] { 0, 1 }, new[] { rifle, pistol }.Select(item => equipment.Equip(friend, item)));
            Assert.Equal(new[] { rifle, pistol }, new[] { 0, 1 }.Select(slot => equipment.GetItemFromSlot(friend, slot)));
            Assert.Equal(1, equipment.GetItemSlot(friend, pistol));
        }

        [Fact]
        public void ImpactSound_PlaysAtAHitsImpactAndNotForAMiss()
        {
            TestScene scene = m_scene = new TestScene(() => SceneKit.Bootstrap<WeaponEventSoundEffectPlayerSystemBootstrap>(
                ("referencePointSystem", SceneKit.Bootstrap<DefaultReferencePointSystemBootstrap>(
                    ("transformSystem", SceneKit.Bootstrap<UnityMonoTransformSystemBootstrap>().gameObject)).gameObject),
                ("surfaceBulletImpactSfx", new[] { new SurfaceImpactSoundEffect { surface = SurfaceType.Dirt, sfx = "impact" } })));
            var sounds = Listen<PlaySfxEvent>(scene, SimulationEventTypes.PlaySfx);

            scene.api.eventSystem.DispatchEvent(SimulationEventTypes.AttackResultCalculated, new AttackResultCalculatedEvent { result = new AttackResult { isHit = false } });
            scene.api.eventSystem.DispatchEvent(SimulationEventTypes.AttackResultCalculated,
                new AttackResultCalculatedEvent { result = new AttackResult { isHit = true, attackImpactLocation = new Vector3(0f, 1f, 10f) } });

            Assert.Equal(new Vector3(0f, 1f, 10f), Assert.Single(sounds).position);
        }

        [Fact]
        public void Timer_FiresEachDurationWithAutoResetAndOnceWithout()
        {
            var repeating = new Timer(1f);
            var once = new Timer(1f) { autoReset = false };

            // Auto-reset keeps the time past the duration: 0.7 s steps fire at 1.4, 2.1 and 3.5 s.
            float[] steps = { 0.7f, 0.7f, 0.7f, 0.7f, 0.7f };
            Assert.Equal(new[] { false, true, true, false, true }, steps.Select(dt => repeating.Update(dt)));
            Assert.Equal(new[] { false, true, false, false, false }, steps.Select(dt => once.Update(dt)));
        }

        [Fact]
        public void Health_ChangesRaiseModifiedEventsAndZeroIsDead()
        {
            TestScene scene = Battle();
            var health = scene.Get<IHealthSystem>();
            var modified = Listen<HealthModifiedEvent>(scene, SimulationEventTypes.HealthModified);
            Entity enemy = scene["Enemy"], flank = scene["Flank"];

            health.ModifyHealth(enemy, -60f);
            Assert.False(health.IsDead(enemy));
            health.ModifyHealth(enemy, -40f);
            Assert.True(health.IsDead(enemy));
            Assert.False(health.IsDead(scene["Rifle"]));
            health.SetHealth(flank, -5f);
            Assert.True(health.IsDead(flank));

            Assert.Equal(new[] { (100f, 40f), (40f, 0f), (100f, -5f) }, modified.Select(e => (e.prev.current, e.curr.current)));
            Assert.All(modified.Take(2), e => Assert.Equal(enemy, e.entity));

            health.ResetAllEntityHealth();
            Assert.Equal(100f, health.GetHealth(enemy));
            Assert.False(health.IsDead(flank));
        }
    }
}
