/*
 * Wires an EntityHealthBarLookAtTargetDisplaySystem from five systems and two scene objects. The
 * five systems are resolved from bootstraps on scene objects. The two objects, the health bar menu
 * and the look-at target, are converted to entities. The system is handed out through an explicit
 * ISystemBootstrap<IEntityHealthBarDisplaySystem>.GetSystem, which defers to the inherited
 * GetOrCreateSystem and so to the CreateSystem override.
 */
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("")]
    public class EntityHealthBarLookAtTargetDisplaySystemBootstrap
        : SystemBootstrap<EntityHealthBarLookAtTargetDisplaySystem>, ISystemBootstrap<IEntityHealthBarDisplaySystem>
    {
		public ReferencePointType displayPoint = ReferencePointType.Right_Hand;
		/// <summary>
		/// Each system object below must carry the matching ISystemBootstrap. CreateSystem passes
		/// each to GetSystemFromGo together with the shared accessor and converter.
		/// </summary>
		[TypeConstraint(typeof(ISystemBootstrap<IEntitySystem>))]
		public GameObject entitySystem;
		[TypeConstraint(typeof(ISystemBootstrap<ITransformSystem>))]
		[SerializeField]
		public GameObject transformSystem;
		[TypeConstraint(typeof(ISystemBootstrap<IUISystem>))]
		public GameObject uiSystem;
		[TypeConstraint(typeof(ISystemBootstrap<IReferencePointSystem>))]
		public GameObject refSystem;
		[TypeConstraint(typeof(ISystemBootstrap<ILookAtTargetSystem>))]
		public GameObject lookAtSystem;
		/// <summary>
		/// Both of these objects are turned into entities through their engine instance ids at the
		/// moment the system is built.
		/// </summary>
		public GameObject healthBarMenuGo;
		public GameObject lookAtTarget;

		protected override EntityHealthBarLookAtTargetDisplaySystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			// The argument order follows the constructor: the entity, transform, UI, reference
			// point and look-at systems, then the display point, the menu entity and the look-at
			// entity.
			return new EntityHealthBarLookAtTargetDisplaySystem(
				GetSystemFromGo<IEntitySystem>(entitySystem, systemAccessor, conversionSystem),
				GetSystemFromGo<ITransformSystem>(transformSystem, systemAccessor, conversionSystem),
				GetSystemFromGo<IUISystem>(uiSystem, systemAccessor, conversionSystem),
				GetSystemFromGo<IReferencePointSystem>(refSystem, systemAccessor, conversionSystem),
				GetSystemFromGo<ILookAtTargetSystem>(lookAtSystem, systemAccessor, conversionSystem),
				displayPoint,
				conversionSystem.ConvertToEntity(GameObjectUtils.GetEngineInstanceID(healthBarMenuGo)),
				conversionSystem.ConvertToEntity(GameObjectUtils.GetEngineInstanceID(lookAtTarget)));
		}

		/// <summary>
		/// Because this is an explicit implementation, only callers holding the interface type can
		/// reach this GetSystem.
		/// </summary>
		IEntityHealthBarDisplaySystem ISystemBootstrap<IEntityHealthBarDisplaySystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return GetOrCreateSystem(systemAccessor, conversionSystem);
		}
	}
}
