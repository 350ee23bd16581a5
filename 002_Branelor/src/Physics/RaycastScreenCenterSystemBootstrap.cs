/*
 * Exposes a RaycastScreenCenterSystem, which needs no dependencies, as an IRaycastSystem;
 * CreateSystem builds it and the interface method returns it through the inherited
 * GetOrCreateSystem.
 */
using UnityEngine;

namespace Branelor.Physics
{
    [AddComponentMenu("")]
    public class RaycastScreenCenterSystemBootstrap : SystemBootstrap<RaycastScreenCenterSystem>, ISystemBootstrap<IRaycastSystem>
    {
        protected override RaycastScreenCenterSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new RaycastScreenCenterSystem();
        }

        /// <summary>
        /// Explicit implementation, reachable only through an
        /// ISystemBootstrap&lt;IRaycastSystem&gt; reference such as a GetComponent lookup.
        /// </summary>
        IRaycastSystem ISystemBootstrap<IRaycastSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
