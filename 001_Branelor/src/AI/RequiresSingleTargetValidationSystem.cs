/*
 * Accepts a pairing only while the attacker has a SingleTarget component whose value is
 * Entity.Null, meaning it holds no current target. The target argument is never inspected, so the
 * result is the same for every candidate.
 */
namespace Branelor.AI
{
    public class RequiresSingleTargetValidationSystem : Branelor.BaseSystem, ITargetValidationSystem, IComponentVerificationSystem
    {
        public bool HasRequiredComponents(Entity entity)
        {
            return this.ecs.HasComponent<Branelor.Combat.SingleTarget>(entity);
        }

        public bool IsValidTarget(Entity entity, Entity target)
        {
            if(!HasRequiredComponents(entity))
                return false;

            var attack = ecs.GetComponent<Branelor.Combat.SingleTarget>(entity);
            return attack.value == Entity.Null;
        }
    } // class RequiresSingleTargetValidationSystem 
} // namespace Branelor.AI
