/*
 * Constructs a NetworkEventRelaySystem from a network system and a weapon action system, and
 * serves it as IEventRelaySystem. Each dependency comes from a bootstrap GameObject set in the
 * inspector.
 */
using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class NetworkEventRelaySystemBootstrap : SystemBootstrap<NetworkEventRelaySystem>, ISystemBootstrap<IEventRelaySystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<Network.INetworkSystem>))]
        public GameObject m_networkSystem;

        [TypeConstraint(typeof(ISystemBootstrap<IWeaponActionSystem>))]
        public GameObject m_weaponActionSystem;

        public IEventRelaySystem GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        protected override NetworkEventRelaySystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // Both GameObjects must hold the constrained bootstrap components, or GetComponent
            // yields null and this throws. The weapon action bootstrap goes through
            // GetOrCreateSystem, so creating this relay pulls in that system, and through it the
            // equipment system.
            return new NetworkEventRelaySystem(m_networkSystem.GetComponent<ISystemBootstrap<Network.INetworkSystem>>().GetSystem(systemAccessor, conversionSystem), m_weaponActionSystem.GetComponent<ISystemBootstrap<IWeaponActionSystem>>().GetSystem(systemAccessor, conversionSystem));
        }
    }
}
