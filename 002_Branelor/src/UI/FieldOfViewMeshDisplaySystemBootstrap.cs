/*
 * Builds a FieldOfViewMeshDisplaySystem that takes its entity system from the bootstrap on another
 * scene object. It hands the system out under two interfaces, IFieldOfViewDisplaySystem and
 * IMeshCreationSystem, both through the inherited GetOrCreateSystem.
 */
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("")]
    public class FieldOfViewMeshDisplaySystemBootstrap
        : SystemBootstrap<FieldOfViewMeshDisplaySystem>, ISystemBootstrap<IFieldOfViewDisplaySystem>, ISystemBootstrap<Rendering.IMeshCreationSystem>
    {
        /// <summary>
        /// This object must carry an ISystemBootstrap&lt;IEntitySystem&gt;; CreateSystem asks it
        /// for the system with the same accessor and converter.
        /// </summary>
        [TypeConstraint(typeof(ISystemBootstrap<IEntitySystem>))]
        public GameObject entitySystem;

        protected override FieldOfViewMeshDisplaySystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new FieldOfViewMeshDisplaySystem(entitySystem.GetComponent<ISystemBootstrap<IEntitySystem>>().GetSystem(systemAccessor, conversionSystem));
        }

        /// <summary>
        /// Explicit implementations let one class satisfy both generic bootstrap interfaces, each
        /// with its own GetSystem.
        /// </summary>
        IFieldOfViewDisplaySystem ISystemBootstrap<IFieldOfViewDisplaySystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        Rendering.IMeshCreationSystem ISystemBootstrap<Rendering.IMeshCreationSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
