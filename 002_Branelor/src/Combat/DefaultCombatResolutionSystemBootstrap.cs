/*
 * Builds a DefaultCombatResolutionSystem and serves it as ICombatResolutionSystem. Its suppression
 * dependency is fetched from a separate bootstrap set in the inspector.
 */
using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class DefaultCombatResolutionSystemBootstrap : SystemBootstrap<DefaultCombatResolutionSystem>, ISystemBootstrap<ICombatResolutionSystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<ISuppressionSystem>))]
        public GameObject suppressionSystem;

        public ICombatResolutionSystem GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        protected override DefaultCombatResolutionSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // suppressionSystem must carry an ISystemBootstrap<ISuppressionSystem> component.
            // Otherwise GetComponent returns null and this call throws.
            return new DefaultCombatResolutionSystem(suppressionSystem.GetComponent<ISystemBootstrap<ISuppressionSystem>>().GetSystem(systemAccessor, conversionSystem));
        }
    }
}
