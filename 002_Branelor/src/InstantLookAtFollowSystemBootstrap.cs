/*
 * Builds an InstantLookAtFollowSystem from the transform and entity systems supplied by the two
 * linked bootstrap GameObjects, and serves it as an ILookAtTargetSystem.
 */
using UnityEngine;

namespace Branelor
{
    [AddComponentMenu("")]
    public class InstantLookAtFollowSystemBootstrap : SystemBootstrap<InstantLookAtFollowSystem>, ISystemBootstrap<ILookAtTargetSystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<ITransformSystem>))]
        public GameObject transformSystem;
        [TypeConstraint(typeof(ISystemBootstrap<IEntitySystem>))]
        public GameObject entitySystem;

        protected override InstantLookAtFollowSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // Both dependencies are resolved through their own bootstraps first; each linked
            // GameObject must carry the bootstrap type named in its TypeConstraint, since
            // GetComponent otherwise returns null.
            return new InstantLookAtFollowSystem(transformSystem.GetComponent<ISystemBootstrap<ITransformSystem>>().GetSystem(systemAccessor, conversionSystem), entitySystem.GetComponent<ISystemBootstrap<IEntitySystem>>().GetSystem(systemAccessor, conversionSystem));
        }

        ILookAtTargetSystem ISystemBootstrap<ILookAtTargetSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
