/*
 * Registers the easing system with the bootstrap framework. Both the concrete lookup and the
 * IEasingSystem lookup go through GetOrCreateSystem.
 */
using UnityEngine;

namespace Branelor.Math.Easing
{
    /// <summary>
    /// Creates the easing system, exposed as IEasingSystem to other bootstraps.
    /// </summary>
    [AddComponentMenu("")]
    public class EasingSystemBootstrap : SystemBootstrap<EasingSystem>, ISystemBootstrap<IEasingSystem>
    {
        protected override EasingSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new EasingSystem();
        }

        /// <summary>
        /// Explicit interface member: the IEasingSystem lookup reuses GetOrCreateSystem instead of
        /// calling CreateSystem itself.
        /// </summary>
        IEasingSystem ISystemBootstrap<IEasingSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
