/*
 * Builds UnityMonoCameraSystem from the transform and application systems, each resolved by asking
 * the bootstrap component on a linked object, and exposes it as ICameraSystem.
 */
using UnityEngine;

namespace Branelor
{
    [AddComponentMenu("")]
    public class UnityMonoCameraSystemBootstrap : SystemBootstrap<UnityMonoCameraSystem>, ISystemBootstrap<ICameraSystem>
    {
        /// <summary>
        /// Both links must carry the bootstrap named in their constraint; the transform system
        /// serves CreateFrustum's entity overload, and the application system supplies the screen
        /// size and centre.
        /// </summary>
        [TypeConstraint(typeof(ISystemBootstrap<ITransformSystem>))]
        public GameObject transformSystem;

        [TypeConstraint(typeof(ISystemBootstrap<IApplicationSystem>))]
        public GameObject applicationSystem;

        protected override UnityMonoCameraSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityMonoCameraSystem(transformSystem.GetComponent<ISystemBootstrap<ITransformSystem>>().GetSystem(systemAccessor, conversionSystem),
                applicationSystem.GetComponent<ISystemBootstrap<IApplicationSystem>>().GetSystem(systemAccessor, conversionSystem));
        }
        ICameraSystem ISystemBootstrap<ICameraSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
