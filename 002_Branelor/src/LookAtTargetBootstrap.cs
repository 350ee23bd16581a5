/*
 * Keeps the entity's LookAtTarget and the inspector field m_target pointing at the same object.
 * After hierarchy setup it converts the GameObject into an entity, and on later changes it maps
 * the target entity back to its GameObject.
 */
using UnityEngine;

namespace Branelor
{
    [AddComponentMenu("")]
    public class LookAtTargetBootstrap : EntityDataBootstrap<LookAtTarget>
    {
        public GameObject m_target = null;

        public override void InitializePostHierarchyComplete(Entity me, EntityComponentSystem ecs, IEntitySystem entitySystem)
        {
            base.InitializePostHierarchyComplete(me, ecs, entitySystem);

            if (m_target != null)
            {
                data.target = entitySystem.ConvertToEntity(m_target.GetInstanceID());
                ecs.SetComponent(me, data);
            }
        }

        protected override void OnDataChanged(Entity entity, LookAtTarget data)
        {
            base.OnDataChanged(entity, data);

            // A null target entity leaves m_target as it was.
            if (isDestroyed == false && GetEntity() == entity && data.target != Entity.Null)
            {
                var unitySystem = api.systemAccessor.GetSystem<UnityGameObjectSystem>();
                m_target = unitySystem.GetGameObject(data.target);
            }
        }
    }
}
