using UnityEngine;

namespace Branelor.AI
{
    /// <summary>
    /// Creates the target check that accepts a target only while the searcher holds none.
    /// </summary>
    [AddComponentMenu("")]
    public class RequiresSingleTargetValidationSystemBootstrap : SystemBootstrap<RequiresSingleTargetValidationSystem>, ISystemBootstrap<ITargetValidationSystem>
    {
        protected override RequiresSingleTargetValidationSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new RequiresSingleTargetValidationSystem();
        }

        ITargetValidationSystem ISystemBootstrap<ITargetValidationSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
