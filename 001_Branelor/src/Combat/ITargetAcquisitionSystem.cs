/*
 * Finds, sets, drops and queries the single current target of an entity, and also takes on
 * IComponentVerificationSystem.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    public interface ITargetAcquisitionSystem : IBaseSystem, IComponentVerificationSystem
    {
        Entity FindTarget(Entity entity);
        Entity[] GetValidTargets(Entity entity);

        void SetTarget(Entity entity, Entity target);
        void LoseTarget(Entity entity);

        // Query Functions
        bool CanAcquireTarget(Entity entity);
        bool HasTarget(Entity entity);
        Entity GetTarget(Entity entity);
        bool IsTargetValid(Entity entity);
        /// <summary>
        /// The two-argument overload checks a given target rather than the entity's current one.
        /// </summary>
        bool IsTargetValid(Entity entity, Entity target);
    }
}
