/*
 * Offers the web request system to other bootstraps as IWebRequestSystem, which
 * AppWebServiceSystemBootstrap's webRequestSystem field requires.
 */
using UnityEngine;

namespace Branelor.Network
{
    /// <summary>
    /// Builds the web request system.
    /// </summary>
    [AddComponentMenu("")]
    public class UnityMonoWebRequestSystemBootstrap : SystemBootstrap<UnityMonoWebRequestSystem>, ISystemBootstrap<IWebRequestSystem>
    {
        protected override UnityMonoWebRequestSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityMonoWebRequestSystem();
        }

        /// <summary>
        /// Delegates to GetOrCreateSystem, so callers asking for IWebRequestSystem are served the
        /// same way as those asking for the concrete type.
        /// </summary>
        IWebRequestSystem ISystemBootstrap<IWebRequestSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
