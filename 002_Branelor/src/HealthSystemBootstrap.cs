/*
 * Supplies a HealthSystem that needs no dependencies through the IHealthSystem bootstrap
 * interface; GetSystem reuses a recorded or existing system before creating one.
 */
using UnityEngine;

namespace Branelor
{
    [AddComponentMenu("")]
    public class HealthSystemBootstrap : SystemBootstrap<HealthSystem>, ISystemBootstrap<IHealthSystem>
    {
        public IHealthSystem GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return (GetOrCreateSystem(systemAccessor, conversionSystem));
        }

        protected override HealthSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new HealthSystem();
        }
    }
}
