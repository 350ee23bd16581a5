/*
 * Has no settings. CreateSystem makes a parameterless IsTargetAliveValidationSystem.
 */
using UnityEngine;

namespace Branelor.AI
{
    /// <summary>
    /// Creates the target check that accepts living targets only.
    /// </summary>
    [AddComponentMenu("")]
    public class IsTargetAliveValidationSystemBootstrap : SystemBootstrap<IsTargetAliveValidationSystem>, ISystemBootstrap<ITargetValidationSystem>
    {
        protected override IsTargetAliveValidationSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new IsTargetAliveValidationSystem();
        }

        /// <summary>
        /// Lets an aggregate validation bootstrap list this object among its
        /// ITargetValidationSystem sources.
        /// </summary>
        ITargetValidationSystem ISystemBootstrap<ITargetValidationSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
