/*
 * Declares the two setup hooks data bootstraps override, each given the entity, the ECS and the
 * entity system.
 */
using UnityEngine;

namespace Branelor
{
    public abstract class EntityDataMono : UnityMonoBehaviour
    {
        public abstract void Initialize(Entity me, EntityComponentSystem ecs, IEntitySystem entitySystem);

        public abstract void InitializePostHierarchyComplete(Entity me, EntityComponentSystem ecs, IEntitySystem entitySystem);
    }
}
