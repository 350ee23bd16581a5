/*
 * Carries no configuration; CreateSystem builds IsTargetOppositeTeamValidationSystem with no
 * arguments.
 */
using UnityEngine;

namespace Branelor.AI
{
    /// <summary>
    /// Creates the target check that accepts targets of the other team only.
    /// </summary>
    [AddComponentMenu("")]
    public class IsTargetOppositeTeamValidationSystemBootstrap : SystemBootstrap<IsTargetOppositeTeamValidationSystem>, ISystemBootstrap<ITargetValidationSystem>
    {
        protected override IsTargetOppositeTeamValidationSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new IsTargetOppositeTeamValidationSystem();
        }

        /// <summary>
        /// Exposing it as ITargetValidationSystem lets an aggregate validation bootstrap include
        /// the team check with the others.
        /// </summary>
        ITargetValidationSystem ISystemBootstrap<ITargetValidationSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
