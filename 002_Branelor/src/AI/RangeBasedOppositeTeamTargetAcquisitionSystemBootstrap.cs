using Branelor.Combat;
using UnityEngine;

namespace Branelor.AI
{
    /// <summary>
    /// Creates the system that gives each target searcher a living enemy in its attack range.
    /// </summary>
    [AddComponentMenu("")]
    public class RangeBasedOppositeTeamTargetAcquisitionSystemBootstrap : SystemBootstrap<RangeBasedOppositeTeamTargetAcquisitionSystem>, ISystemBootstrap<ITargetAcquisitionSystem>
    {
        protected override RangeBasedOppositeTeamTargetAcquisitionSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new RangeBasedOppositeTeamTargetAcquisitionSystem();
        }

        ITargetAcquisitionSystem ISystemBootstrap<ITargetAcquisitionSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
