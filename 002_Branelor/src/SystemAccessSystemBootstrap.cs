/*
 * Creates a plain SystemAccessSystem and serves it under ISystemAccessSystem. Like the other
 * bootstraps, it first looks for an existing system of the type unless forced to create one.
 */
using UnityEngine;

namespace Branelor
{
    [AddComponentMenu("")]
    public class SystemAccessSystemBootstrap : SystemBootstrap<SystemAccessSystem>, ISystemBootstrap<ISystemAccessSystem>
    {
        protected override SystemAccessSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new SystemAccessSystem();
        }

        ISystemAccessSystem ISystemBootstrap<ISystemAccessSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
