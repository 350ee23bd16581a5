/*
 * Base for components that seed an entity with one ECS value of type T set in the inspector.
 * Initialize records the entity, subscribes to changes of T and adds the value; changes then flow
 * both ways between the field and the ECS.
 */
using UnityEngine;

namespace Branelor
{
	public abstract class EntityDataBootstrap<T> : EntityDataMono where T : IEntityComponent
	{
		public T data = default;

		public override void Initialize(Entity me, EntityComponentSystem ecs, IEntitySystem entitySystem)
		{
			myEntity = me;
			ecs.AddOnComponentChanged<T>(OnDataChanged);
			ecs.AddComponent(me, data);
		}

		protected virtual void OnDataChanged(Entity entity, T data)
		{
			// The subscription is per type, so this check drops changes made to other entities.
			if (!isDestroyed && GetEntity() == entity)
			{
				this.data = data;
			}
		}

		public override void InitializePostHierarchyComplete(Entity me, EntityComponentSystem ecs, IEntitySystem entitySystem)
		{ }

		// Unity functions
		void OnValidate()
		{
			// Inspector edits made during play reach the ECS only after Initialize has recorded
			// the entity.
			if (UnityEngine.Application.isPlaying && api != null && myEntity != Entity.Null)
			{
				// System may not be available yet if this bootstrap if very first.
				api.systemAccessor.GetSystem<EntityComponentSystem>().SetComponent(myEntity, data);
			}
		}
	}
}
