/*
 * Builds one EntityComponentSystem on the transform system from the linked transformSystem
 * GameObject. It serves that system under three interfaces: component setter, component access and
 * entity query. Each explicit GetSystem goes through GetOrCreateSystem, so once the system's ID is
 * recorded, later calls fetch it by that ID rather than building another.
 */
using UnityEngine;
using Branelor.Entities;

namespace Branelor
{
    [AddComponentMenu("")]
    public class EntityComponentSystemBootstrap : SystemBootstrap<EntityComponentSystem>, ISystemBootstrap<IComponentSetterSystem<IEntityComponent>>, ISystemBootstrap<IComponentSystem<IEntityComponent>>, ISystemBootstrap<Branelor.Entities.IEntityQuerySystem<IEntityComponent>>
    {
        [TypeConstraint(typeof(ISystemBootstrap<ITransformSystem>))]
        public GameObject transformSystem;

        protected override EntityComponentSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // The transform system is resolved through its own bootstrap first because the
            // constructor needs it.
            return new EntityComponentSystem(transformSystem.GetComponent<ISystemBootstrap<ITransformSystem>>().GetSystem(systemAccessor, conversionSystem));
        }

        /// <summary>
        /// Explicit implementations let this one component answer GetComponent lookups for all
        /// three bootstrap interfaces.
        /// </summary>
        IComponentSetterSystem<IEntityComponent> ISystemBootstrap<IComponentSetterSystem<IEntityComponent>>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        IComponentSystem<IEntityComponent> ISystemBootstrap<IComponentSystem<IEntityComponent>>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        Branelor.Entities.IEntityQuerySystem<IEntityComponent> ISystemBootstrap<Branelor.Entities.IEntityQuerySystem<IEntityComponent>>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
             return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
