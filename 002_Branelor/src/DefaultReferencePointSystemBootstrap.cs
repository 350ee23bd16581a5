/*
 * Builds a DefaultReferencePointSystem on the transform system supplied by the linked
 * transformSystem GameObject, and serves it through the IReferencePointSystem bootstrap interface.
 */
using UnityEngine;

namespace Branelor
{
    [AddComponentMenu("")]
    public class DefaultReferencePointSystemBootstrap : SystemBootstrap<DefaultReferencePointSystem>, ISystemBootstrap<IReferencePointSystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<ITransformSystem>))]
        public GameObject transformSystem;

        protected override DefaultReferencePointSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // The linked GameObject must carry an ISystemBootstrap<ITransformSystem>, whose
            // GetSystem result becomes the constructor argument.
            return new DefaultReferencePointSystem(transformSystem.GetComponent<ISystemBootstrap<ITransformSystem>>().GetSystem(systemAccessor, conversionSystem));
        }

        IReferencePointSystem ISystemBootstrap<IReferencePointSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
