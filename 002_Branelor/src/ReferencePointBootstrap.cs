using UnityEngine;

namespace Branelor
{
	[AddComponentMenu("")]
	public class ReferencePointBootstrap : EntityDataBootstrap<ReferencePoint>
	{
		/// <summary>
		/// Resolved after the hierarchy is complete, so the target already has an entity.
		/// </summary>
		[Tooltip("The target gameobject that this gameobject will reference.  If null, the root gameobject of this gameobject's hiearchy is used")]
		public GameObject referenceTarget;

		public override void InitializePostHierarchyComplete(Entity me, EntityComponentSystem ecs, IEntitySystem entitySystem)
		{
			base.InitializePostHierarchyComplete(me, ecs, entitySystem);

			// If no width target is specified, use our root.  This is sort of a best-guess guard.  If this gameobject needs a 
			// reference width, it was probably intended to really reference the root gameobject
			if(referenceTarget == null)
			{
				// The chosen root is stored in the field, so later reads see it rather than null.
				referenceTarget = transform.root.gameObject;
			}

			data.target = entitySystem.ConvertToEntity(referenceTarget.GetInstanceID());
			ecs.SetComponent(me, data);
		}
	}
}
