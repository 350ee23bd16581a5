/*
 * Builds DefaultGameplayLogicEventListenerSystem with no constructor arguments. Init, after
 * base.Init, copies the two inspector effect names onto it. The created system answers
 * IGameplayLogicEventListenerSystem requests.
 */
using UnityEngine;

namespace Branelor.Gameplay
{
    /// <summary>
    /// Creates the system that plays the hit effects of attack results, with the effect names set
    /// in the inspector.
    /// </summary>
    [AddComponentMenu("")]
    public class DefaultGameplayLogicEventListenerSystemBootstrap : SystemBootstrap<DefaultGameplayLogicEventListenerSystem>, ISystemBootstrap<IGameplayLogicEventListenerSystem>
    {
        /// <summary>
        /// Copied into the system only in Init, so changing these fields later does not reach the
        /// system.
        /// </summary>
        public string agentHitEffect;
        public string groundHitEffect;

        protected override DefaultGameplayLogicEventListenerSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new DefaultGameplayLogicEventListenerSystem();
        }

        protected override void Init(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem, DefaultGameplayLogicEventListenerSystem system)
        {
            base.Init(systemAccessor, conversionSystem, system);
            system.agentHitEffect = agentHitEffect;
            system.groundHitEffect = groundHitEffect;
        }

        IGameplayLogicEventListenerSystem ISystemBootstrap<IGameplayLogicEventListenerSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
