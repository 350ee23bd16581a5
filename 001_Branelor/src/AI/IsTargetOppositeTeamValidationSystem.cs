/*
 * Accepts a target only when both it and the attacker carry a Team component and their force
 * values differ; if either lacks Team the answer is false. Entities on the same force never pass,
 * and neither does an entity paired with itself.
 */
namespace Branelor.AI
{
    public class IsTargetOppositeTeamValidationSystem : Branelor.BaseSystem, ITargetValidationSystem, IComponentVerificationSystem
    {
        public bool HasRequiredComponents(Entity entity)
        {
            return this.ecs.HasComponent<Branelor.Combat.Team>(entity);
        }

        public bool IsValidTarget(Entity entity, Entity target)
        {
            if(!HasRequiredComponents(entity) || !HasRequiredComponents(target))
                return false;

            var team1 = this.ecs.GetComponent<Branelor.Combat.Team>(entity);
            var team2 = this.ecs.GetComponent<Branelor.Combat.Team>(target);
            return team1.force != team2.force;
        }
    } // class IsTargetOppositeTeamValidationSystem 
} // namespace Branelor.AI
