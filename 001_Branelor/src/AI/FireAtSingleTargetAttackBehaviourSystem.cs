/*
 * Drives AI shooters that hold a single target. A shooter joins m_aiAttackers when a
 * TargetAcquired event names an entity with SingleTarget, AIControlled and a Weapon item, and
 * leaves it on TargetLost. Update, gated by m_updateInterval, aims a ray from each living
 * shooter's head reference point at its target and fires through the IEventRelaySystem, or starts
 * a reload when the weapon is empty. LateUpdate runs every frame, dropping dead or
 * no-longer-equipped shooters and turning the rest toward their targets. Init must run first
 * because it registers both listeners and fetches the reference point system.
 */
using System.Collections.Generic;
using Branelor.Combat;
using Branelor.Math;

namespace Branelor.AI
{
    public class FireAtSingleTargetAttackBehaviourSystem : BaseSystem, Branelor.Combat.IAttackBehaviourSystem, IComponentVerificationSystem
    {
        private Branelor.Combat.IEquipmentSystem m_equipmentSystem;
        private Branelor.Combat.IWeaponActionSystem  m_waSystem;
        private IReferencePointSystem   m_refSystem;
        private Branelor.IHealthSystem         m_healthSystem;
        /// <summary>
        /// Shooters currently tracked; filled and emptied by the target events, pruned by
        /// LateUpdate and cleared on Shutdown.
        /// </summary>
        private List<Entity>            m_aiAttackers        = new List<Entity>();
        /// <summary>
        /// Constructed with 1f; Update skips the whole firing pass on every tick where this timer's
        /// Update returns false.
        /// </summary>
        private Timer                   m_updateInterval     = new Timer(1f);

        public FireAtSingleTargetAttackBehaviourSystem(Branelor.Combat.IEquipmentSystem equipmentSystem, Branelor.Combat.IWeaponActionSystem waSystem, Branelor.IHealthSystem healthSystem)
        {
            this.m_equipmentSystem = equipmentSystem;
            this.m_waSystem            = waSystem;
            this.m_healthSystem            = healthSystem;
        }

        public override void Init()
        {
            base.Init();

            this.api.eventSystem.AddListener<Branelor.Events.TargetAcquiredEvent>(Branelor.Events.SimulationEventTypes.TargetAcquired, OnTargetAcquired);
            this.api.eventSystem.AddListener<Branelor.Events.TargetLostEvent>(Branelor.Events.SimulationEventTypes.TargetLost, OnTargetLost);

            // Looked up in Init rather than in the constructor, so Update depends on Init having
            // run first.
            m_refSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();
        }

        public override void Shutdown()
        {
            base.Shutdown();

            m_aiAttackers.Clear();
        }

        private void OnTargetAcquired(Branelor.Events.TargetAcquiredEvent e)
        {
            if(HasRequiredComponents(e.entity))
                m_aiAttackers.Add(e.entity);
        }

        private void OnTargetLost(Branelor.Events.TargetLostEvent e)
        {
            // List.Remove drops only the first matching entry and does nothing if LateUpdate
            // already pruned this shooter.
            m_aiAttackers.Remove(e.entity);
        }

        public bool HasRequiredComponents(Entity entity)
        {
            // All three must hold: SingleTarget supplies the target, AIControlled restricts this
            // to AI entities, and the equipment system must report a Weapon to fire.
            return this.ecs.HasComponent<Branelor.Combat.SingleTarget>(entity)
                && this.ecs.HasComponent<Branelor.AI.AIControlled>(entity)
                && m_equipmentSystem.HasItem<Branelor.Combat.Weapon>(entity);
        }

        public override void Update(float dt)
        {
            base.Update(dt);

            if(!m_updateInterval.Update(dt))
                return;

            for(int i = 0; i < m_aiAttackers.Count; ++i)
            {
                var shooter = m_aiAttackers[i];

                // Re-checked on each pass because health or equipment may have changed since the
                // shooter was added; such shooters are skipped here and removed in LateUpdate.
                if(m_healthSystem.IsDead(shooter) || !HasRequiredComponents(shooter))
                    continue;

                var weapon = m_equipmentSystem.GetItem<Branelor.Combat.Weapon>(shooter);
                var target = this.ecs.GetComponent<Branelor.Combat.SingleTarget>(shooter).value;
                var shooterPos = this.m_refSystem.GetReferencePositionInHierarchy(shooter, ReferencePointType.Head);
                var targetPos = api.transformSystem.GetPosition(target);
                var targetDir = targetPos - shooterPos;

                // The direction is normalized before the origin moves, so the ray starts exactly
                // one unit from the head toward the target; for a target 10 units away the origin
                // ends 9 units short of it.
                targetDir = targetDir.normalized;
                shooterPos = shooterPos + targetDir * 1;

                if(m_waSystem.CanFire(weapon))
                {
                    Ray trajectory = new Ray
                                     {
                                         origin = shooterPos,
                                         direction = targetDir
                                     };

                    IEventRelaySystem eventRelaySystem = this.api.systemAccessor.GetSystem<IEventRelaySystem>();

                    // The relay checks CanFire again before forwarding the attack and raising
                    // WeaponFired.
                    eventRelaySystem.FireWeapon(shooter, weapon, trajectory);
                }
                else if(!m_waSystem.IsReloading(weapon) && m_waSystem.GetNumLoadedRounds(weapon) == 0)
                {
                    // Only an empty weapon with no running reload gets here, with a 3f duration; a
                    // weapon blocked for another reason, such as a running attack timer, keeps its
                    // rounds and waits for a later pass.
                    m_waSystem.Reload(weapon, 3f);
                }
            }
        }

        // Update AI agents based on external (non-AI related) entities
        public override void LateUpdate(float dt)
        {
            base.LateUpdate(dt);

            for(int i = 0; i < m_aiAttackers.Count; ++i)
            {
                var shooter = m_aiAttackers[i];

                if(m_healthSystem.IsDead(shooter) || !HasRequiredComponents(shooter))
                {
                    // RemoveAt(i--) steps the index back so the entry that shifts into slot i is
                    // checked next: with [A, B, C] and A dead, A is removed and B, now at index 0,
                    // is visited.
                    m_aiAttackers.RemoveAt(i--);
                    continue;
                }

                var target = this.ecs.GetComponent<Branelor.Combat.SingleTarget>(shooter).value;
                // Runs every frame, unlike firing, so shooters keep facing a moving target between
                // firing passes.
                this.api.transformSystem.LookAt(shooter, target);
            }
        }
    } // class FireAtSingleTargetAttackBehaviourSystem
} // namespace Branelor.AI
