/*
 * Builds a plain UnityApplicationSystem and lets other bootstraps request it through the
 * IApplicationSystem interface.
 */
using UnityEngine;

namespace Branelor
{
    /// <summary>
    /// Creates the application system, exposed as IApplicationSystem to other bootstraps.
    /// </summary>
    [AddComponentMenu("")]
    public class UnityApplicationSystemBootstrap : SystemBootstrap<UnityApplicationSystem>, ISystemBootstrap<IApplicationSystem>
    {
        protected override UnityApplicationSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityApplicationSystem();
        }

        /// <summary>
        /// Explicit implementation, reachable only through
        /// ISystemBootstrap&lt;IApplicationSystem&gt;; it hands off to the base's
        /// GetOrCreateSystem.
        /// </summary>
        IApplicationSystem ISystemBootstrap<IApplicationSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
