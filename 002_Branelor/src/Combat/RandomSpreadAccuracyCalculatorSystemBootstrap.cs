/*
 * Creates a RandomSpreadAccuracyCalculatorSystem with an inspector-set maximum spread and serves
 * it as IAccuracyCalculationSystem.
 */
using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class RandomSpreadAccuracyCalculatorSystemBootstrap : SystemBootstrap<RandomSpreadAccuracyCalculatorSystem>, ISystemBootstrap<IAccuracyCalculationSystem>
    {
        /// <summary>
        /// Copied into the system at creation, so later changes don't apply to an existing
        /// instance.
        /// </summary>
        public float maxSpread = 0.03f;

        protected override RandomSpreadAccuracyCalculatorSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new RandomSpreadAccuracyCalculatorSystem(maxSpread);
        }

        /// <summary>
        /// An explicit interface implementation, so this GetSystem is reachable only through an
        /// ISystemBootstrap&lt;IAccuracyCalculationSystem&gt; reference.
        /// </summary>
        IAccuracyCalculationSystem ISystemBootstrap<IAccuracyCalculationSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
