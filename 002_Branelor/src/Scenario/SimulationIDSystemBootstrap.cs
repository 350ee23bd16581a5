/*
 * Exposes a SimulationIDSystem, constructed without dependencies, as ISimulationIDSystem, the
 * interface through which the Lorvafen dispatcher bootstrap asks its linked object for a system.
 */
using UnityEngine;

namespace Branelor.Scenario
{
    [AddComponentMenu("")]
    public class SimulationIDSystemBootstrap : SystemBootstrap<SimulationIDSystem>, ISystemBootstrap<ISimulationIDSystem>
    {
        protected override SimulationIDSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new SimulationIDSystem();
        }

        /// <summary>
        /// Explicit implementation that returns the inherited GetOrCreateSystem result.
        /// </summary>
        ISimulationIDSystem ISystemBootstrap<ISimulationIDSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
