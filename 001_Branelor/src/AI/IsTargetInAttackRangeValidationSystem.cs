/*
 * Checks that the target lies within the attacker's AttackRange, using the straight-line distance
 * between the positions reported by the transform system. Both bounds are inclusive: with min 2
 * and max 10, distances of 2 and 10 pass while 1.9 and 10.1 fail. An attacker without AttackRange
 * rejects every target.
 */
namespace Branelor.AI
{
    public class IsTargetInAttackRangeValidationSystem : Branelor.BaseSystem, ITargetValidationSystem, IComponentVerificationSystem
    {
        public bool HasRequiredComponents(Entity entity)
        {
            return this.ecs.HasComponent<Branelor.Combat.AttackRange>(entity);
        }

        public bool IsValidTarget(Entity entity, Entity target)
        {
            if(!HasRequiredComponents(entity))
                return false;

            var attackRange = this.ecs.GetComponent<Branelor.Combat.AttackRange>(entity);
            var pos1 = api.transformSystem.GetPosition(entity);
            var pos2 = api.transformSystem.GetPosition(target);
            var distance = Vector3.Distance(pos1, pos2);//calculate the straight -line distance
            return distance >= attackRange.min && distance <= attackRange.max;
        }
    } // class IsTargetInAttackRangeValidationSystem 
} // namespace Branelor.AI
