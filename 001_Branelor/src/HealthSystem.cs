using Branelor.Events;

namespace Branelor
{
    /// <summary>
    /// Keeps health in each entity's Health component. Every change, including one through
    /// SetHealth or ResetAllEntityHealth, raises HealthModified with the health before and
    /// after. Health is not clamped; an entity is dead at zero health or below. An entity without
    /// Health reads as 0 but is not dead, and gets the component on its first change.
    /// </summary>
    public class HealthSystem : BaseSystem, IHealthSystem
    {
        public void SetHealth(Entity entity, float health)
        {
            Health curr = ecs.GetComponent<Health>(entity);
            curr.current = health;
            Apply(entity, curr);
        }

        public void SetHealth(Entity entity, float health, float maxHealth)
        {
            Apply(entity, new Health { current = health, max = maxHealth });
        }

        public void SetMaxHealth(Entity entity, float maxHealth)
        {
            Health curr = ecs.GetComponent<Health>(entity);
            curr.max = maxHealth;
            Apply(entity, curr);
        }

        public void ModifyHealth(Entity entity, float modification)
        {
            SetHealth(entity, GetHealth(entity) + modification);
        }

        public float GetHealth(Entity entity)
        {
            return ecs.GetComponent<Health>(entity).current;
        }

        public float GetMaxHealth(Entity entity)
        {
            return ecs.GetComponent<Health>(entity).max;
        }

        public bool IsDead(Entity entity)
        {
            return ecs.HasComponent<Health>(entity) && GetHealth(entity) <= 0f;
        }

        /// <summary>
        /// Sets every entity's current health back to its max.
        /// </summary>
        public void ResetAllEntityHealth()
        {
            foreach (var pair in ecs.GetEntityComponentPairs<Health>())
            {
                SetHealth(pair.first, pair.second.max);
            }
        }

        private void Apply(Entity entity, Health curr)
        {
            Health prev = ecs.GetComponent<Health>(entity);
            ecs.SetComponent(entity, curr);
            DispatchEvent(SimulationEventTypes.HealthModified, new HealthModifiedEvent { entity = entity, prev = prev, curr = curr });
        }
    }
}
