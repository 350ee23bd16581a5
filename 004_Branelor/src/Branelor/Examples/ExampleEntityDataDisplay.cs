/*
 * Demo entry point that resolves one scene entity and exposes actions that toggle its name tag or
 * dispatch hand-built health, suppressive-attack and suppression-threshold events for it.
 * Listeners for those event types can then be exercised without gameplay. InitApi must run before
 * any action, because every action uses the resolved target.
 */
using Branelor;
using UnityEngine;
using Branelor.UI;
using Branelor.Events;

namespace Branelor.Examples {
    public class ExampleEntityDataDisplay : UnityApplicationEntryPoint {

        public GameObject m_target;

        private IEntityDataDisplaySystem m_entityDataDisplaySystem;
        private IEntityDataDisplaySystem m_nameTagSystem;
        private Entity target;
        
        public override void InitApi() {
            base.InitApi();
            // The entity is looked up by the GameObject's name, so m_target must be assigned in
            // the Inspector and its name must match the entity's name.
            target = api.entitySystem.Find(m_target.name);
            m_nameTagSystem = api.systemAccessor.GetSystem<IEntityDataDisplaySystem>();
        }

        public void ToggleName() {
            m_nameTagSystem.Toggle(target);
        }

        public void HealthEvent() {
            // Reports a drop from 20 to 10 with a maximum of 20, so listeners see the target at
            // half health.
            api.eventSystem.DispatchEvent(SimulationEventTypes.EntityHealthModified, new Events.HealthModifiedEvent {
                entity = target,
                curr = new Health { current = 10f, max = 20f },
                prev = new Health { current = 20f, max = 20f }
            });
        }

        public void SuppressiveAttackEvent() {
            api.eventSystem.DispatchEvent(SimulationEventTypes.SuppressiveAttack, new Events.SuppressiveAttackEvent {
                target = target,
                suppressionChange = 0.1f
            });
        }

        public void SuppressionEvent() {
            api.eventSystem.DispatchEvent(SimulationEventTypes.SuppressionOverThreshold, new Events.SuppressionThresholdCrossedEvent {
                entity = target,
                overThreshold = true
            });
        }
    }
}
