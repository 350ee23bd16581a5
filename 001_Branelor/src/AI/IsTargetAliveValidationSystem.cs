/*
 * Accepts a target only while it carries a Health component whose current value is above zero; a
 * target at exactly 0 health, or with no Health at all, is rejected. The attacking entity is never
 * examined.
 */
namespace Branelor.AI
{
    public class IsTargetAliveValidationSystem : Branelor.BaseSystem, ITargetValidationSystem, IComponentVerificationSystem
    {
        public bool HasRequiredComponents(Entity entity)
        {
            return this.ecs.HasComponent<Branelor.Health>(entity);
        }

        public bool IsValidTarget(Entity entity, Entity target)
        {
            if(!HasRequiredComponents(target))
                return false;

            var health = this.ecs.GetComponent<Branelor.Health>(target);
            return health.current > 0f;
        }
    } // class IsTargetAliveValidationSystem
} // namespace Branelor.AI
