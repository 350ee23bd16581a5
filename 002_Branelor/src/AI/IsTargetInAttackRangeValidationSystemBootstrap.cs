/*
 * Needs no inspector values: CreateSystem only constructs IsTargetInAttackRangeValidationSystem
 * with no arguments.
 */
using UnityEngine;

namespace Branelor.AI
{
    /// <summary>
    /// Creates the target check that accepts targets within attack range only.
    /// </summary>
    [AddComponentMenu("")]
    public class IsTargetInAttackRangeValidationSystemBootstrap : SystemBootstrap<IsTargetInAttackRangeValidationSystem>, ISystemBootstrap<ITargetValidationSystem>
    {
        protected override IsTargetInAttackRangeValidationSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new IsTargetInAttackRangeValidationSystem();
        }

        /// <summary>
        /// Returning it as ITargetValidationSystem lets the aggregate validation bootstrap combine
        /// it with the other target checks.
        /// </summary>
        ITargetValidationSystem ISystemBootstrap<ITargetValidationSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
