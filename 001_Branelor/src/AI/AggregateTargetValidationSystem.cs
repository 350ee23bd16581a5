/*
 * Combines any number of target validators into one: IsValidTarget asks each registered
 * ITargetValidationSystem in insertion order and returns false at the first rejection, so an empty
 * list accepts every target. Add, Remove and Clear edit that list, and Shutdown empties it after
 * the base shutdown has run.
 */
using System.Collections.Generic;

namespace Branelor.AI
{
    public class AggregateTargetValidationSystem : Branelor.BaseSystem, ITargetValidationSystem
    {
        private List<ITargetValidationSystem> targetValidationSystems = new List<ITargetValidationSystem>();

        public bool IsValidTarget(Entity entity, Entity target)
        {
            for (int i = 0; i < targetValidationSystems.Count; ++i)
            {
                // Validators after the first rejection are never asked, so checks added earlier
                // run more often than later ones.
                if(!targetValidationSystems[i].IsValidTarget(entity, target))
                    return false;
            }

            return true;
        }

        public override void Shutdown()
        {
            base.Shutdown();
            
            Clear();
        }

        public void Add(ITargetValidationSystem system)
        {
            targetValidationSystems.Add(system);
        }

        public void Remove(ITargetValidationSystem system)
        {
            targetValidationSystems.Remove(system);
        }

        public void Clear()
        {
            targetValidationSystems.Clear();
        }
    } // class AggregateTargetValidationSystem
} // namespace Branelor.AI
