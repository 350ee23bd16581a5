/*
 * Assigns and maintains single targets for searching entities. Each Update queries searchers
 * (SingleTarget plus TargetSearcher) and, once, every entity with Health and Team as candidates. A
 * searcher whose current target still passes IsTargetValid keeps it; otherwise LoseTarget raises
 * TargetLost and clears it. A searcher that then qualifies through CanAcquireTarget receives the
 * first candidate, in query order, that passes IsTargetValid, and SetTarget raises TargetAcquired.
 * Validity combines range, opposing force and both entities being alive. FindTarget and the public
 * GetValidTargets run the same search outside Update.
 */
using System.Collections.Generic;
using Branelor.Combat;
using Branelor.Math;

#pragma warning disable 618

namespace Branelor.AI
{
    public class RangeBasedOppositeTeamTargetAcquisitionSystem : BaseSystem, ITargetAcquisitionSystem, IComponentVerificationSystem
    {
        private Vector3 VisionOffset = new Vector3(0, 1f, 0);

        public override void Update(float dt)
        {
            base.Update(dt);

            var searchingForTargets     = this.ecs.GetEntitiesWith(new []{typeof(Branelor.Combat.SingleTarget), typeof(Branelor.Combat.TargetSearcher)});
            // Queried once per Update and reused for every searcher, so all searchers in a pass
            // see the same candidate list.
            var potentialTargets        = GetPotentialTargetsInternal();
            // A searcher whose target turns invalid is cleared and can re-acquire within the same
            // pass; if no candidate is valid, SetTarget writes Entity.Null and raises no event.
            for(int i = 0; i < searchingForTargets.entities.Length; ++i)
            {
                var entity = searchingForTargets.entities[i];

                // Check if this entity has an actual target
                if(HasTarget(entity))
                {
                    // If the current target is no longer valid, lose it
                    if(!IsTargetValid(entity))
                        LoseTarget(entity);
                    else
                        continue;
                }
                
                // At this point, there is no valid target. Determine if it should start looking
                if(CanAcquireTarget(entity))
                {
                    // Determine what potential targets are valid
                    var validTargets = GetValidTargets(entity, potentialTargets);

                    // Set the actual target to the first valid target
                    SetTarget(entity, validTargets != null && validTargets.Length > 0 ? validTargets[0] : Entity.Null);
                }
            }
        }

        public bool HasRequiredComponents(Entity entity)
        {
            // All five are needed: AttackRange, Team and Health feed IsTargetValid, SingleTarget
            // stores the result and TargetSearcher marks the entity as a searcher.
            return this.ecs.HasComponent<Branelor.Combat.AttackRange>(entity)
                && this.ecs.HasComponent<Branelor.Combat.SingleTarget>(entity)
                && this.ecs.HasComponent<Branelor.Health>(entity)
                && this.ecs.HasComponent<Branelor.Combat.Team>(entity)
                && this.ecs.HasComponent<Branelor.Combat.TargetSearcher>(entity);
        }

        public bool CanAcquireTarget(Entity entity)
        {
            if(!HasRequiredComponents(entity))
                return false;

            var health = this.ecs.GetComponent<Branelor.Health>(entity);
            // A dead searcher, with current at 0 or below, or one already holding a target never
            // starts a search.
            return !HasTarget(entity) && health.current > 0;
        }

        public Entity FindTarget(Entity entity)
        {
            Entity target = Entity.Null;

            // Uses the public overload, which returns null when components are missing, so
            // FindTarget then yields Entity.Null.
            var validTargets = GetValidTargets(entity);
            if(validTargets != null && validTargets.Length > 0)
                target = validTargets[0];

            return target;
        }

        public Entity[] GetValidTargets(Entity entity)
        {
            if(!HasRequiredComponents(entity))
            {
                // Logs the missing-component case and returns null rather than an empty array, so
                // callers must handle both.
                Branelor.Logger.LogFormat("{0} doesn't have the required components for {1}", this.GetEntityName(entity), this.GetType().Name);
                return null;
            }

            var results = GetPotentialTargetsInternal();
            return GetValidTargets(entity, results);
        }

        private EntityQuery GetPotentialTargetsInternal()
        {
            return this.ecs.GetEntitiesWith(new[]{typeof(Branelor.Health), typeof(Branelor.Combat.Team)});
        }
        
        private Entity[] GetValidTargets(Entity entity, EntityQuery results)
        {
            // Never returns null; with no valid candidate it returns an empty array, and valid
            // targets keep the candidate query's order.
            List<Entity> validTargets = new List<Entity>();
            for(int i = 0; i < results.entities.Length; ++i)
            {
                var target = results.entities[i];

                if(IsTargetValid(entity, target))
                    validTargets.Add(target);
            }
            return validTargets.ToArray();
        }

        public void SetTarget(Entity entity, Entity target)
        {
            // Updates an existing SingleTarget or adds one, so SetTarget also works on entities
            // that lack the component.
            if(this.ecs.HasComponent<Branelor.Combat.SingleTarget>(entity))
            {
                var attack = this.ecs.GetComponent<Branelor.Combat.SingleTarget>(entity);
                attack.value = target;
                this.ecs.SetComponent<Branelor.Combat.SingleTarget>(entity, attack);
            }
            else
            {
                this.ecs.AddComponent<Branelor.Combat.SingleTarget>(entity, new Branelor.Combat.SingleTarget
                                                                             {
                                                                                 value = target
                                                                             });
            }

            // Only a non-null target raises TargetAcquired; clearing with Entity.Null is silent,
            // and setting the same target again raises the event again.
            if(target != Entity.Null)
            {
                this.api.eventSystem.DispatchEvent<Branelor.Events.TargetAcquiredEvent>(Branelor.Events.SimulationEventTypes.TargetAcquired, new Branelor.Events.TargetAcquiredEvent
                                                                                                                                   {
                                                                                                                                        entity = entity,
                                                                                                                                        target = target
                                                                                                                                   });
            }
        }

        public void LoseTarget(Entity entity)
        {
            // TargetLost is dispatched before clearing so that GetTarget still returns the old
            // target for the event payload.
            this.api.eventSystem.DispatchEvent<Branelor.Events.TargetLostEvent>(Branelor.Events.SimulationEventTypes.TargetLost, new Branelor.Events.TargetLostEvent
                                                                                                                       {
                                                                                                                            entity = entity,
                                                                                                                            target = GetTarget(entity)
                                                                                                                       });
            SetTarget(entity, Entity.Null);
        }

        public Entity GetTarget(Entity entity)
        {
            // An entity without SingleTarget reports Entity.Null, so HasTarget is false for it.
            if(!this.ecs.HasComponent<Branelor.Combat.SingleTarget>(entity))
                return Entity.Null;

            return this.ecs.GetComponent<Branelor.Combat.SingleTarget>(entity).value;
        }

        public bool HasTarget(Entity entity)
        {
            return GetTarget(entity) != Entity.Null;
        }

        public bool IsTargetValid(Entity entity)
        {
            // A missing SingleTarget makes the current target invalid; otherwise the two-argument
            // overload decides on the stored value.
            if(!this.ecs.HasComponent<Branelor.Combat.SingleTarget>(entity))
                return false;

            var attack = this.ecs.GetComponent<Branelor.Combat.SingleTarget>(entity);
            return IsTargetValid(entity, attack.value);
        }
        
        public bool IsTargetValid(Entity entity, Entity target)
        {
            // The null target and self-targeting are rejected before any component is read.
            if(target == Entity.Null)
                return false;

            if(entity == target)
                return false;
            
            // Criteria #1: Confirm that the entity has the required components
            if(!this.HasRequiredComponents(entity))
                return false;

            var attackRange = this.ecs.GetComponent<Branelor.Combat.AttackRange>(entity);
            var pos1 = api.transformSystem.GetPosition(entity);
            var pos2 = api.transformSystem.GetPosition(target);

            // Calculate the straight-line distance between the two entities
            var distance = Vector3.Distance(pos1, pos2);
            // Both range bounds are inclusive: with min 2 and max 10, a target at 10 passes and
            // one at 10.5 fails.
            if(distance < attackRange.min || distance > attackRange.max)
                return false;

            //Make sure that target is not in the same team as entity is
            var team1 = this.ecs.GetComponent<Branelor.Combat.Team>(entity);
            // The target's Team and Health are read without a presence check, so the target must
            // carry both, as every entity from GetPotentialTargetsInternal does.
            var team2 = this.ecs.GetComponent<Branelor.Combat.Team>(target);
            if(team1.force == team2.force)
                return false;

            //Make sure that both entities are alive
            var health1 = this.ecs.GetComponent<Branelor.Health>(entity);
            var health2 = this.ecs.GetComponent<Branelor.Health>(target);
            // A health of exactly 0 on either side counts as dead.
            if(health1.current <= 0 || health2.current <= 0)
                return false;

            return true;
        }
    } // class RangeBasedOppositeTeamTargetAcquisitionSystem
} // namespace Branelor.AI
