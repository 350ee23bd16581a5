/*
 * Builds the MLAPI network system and exposes it to callers that ask for an INetworkSystem
 * bootstrap. CreateSystem uses the assigned NetworkManager, or searches the scene for one when the
 * field is empty, and passes it with the logger flag into the new system. Init then runs the base
 * setup and hands the same manager to the system again.
 */
using UnityEngine;

namespace Branelor.Network.MLAPI
{
    [AddComponentMenu("")] // Hides the component in the Editor so it cannot be added manually
    public class MLAPINetworkSystemBootstrap : SystemBootstrap<MLAPINetworkSystem>, ISystemBootstrap<INetworkSystem>
    {
        public global::MLAPI.NetworkManager m_mlapiNetworkManager = null;
        public bool useNetworkEventLogger = false;

        protected override MLAPINetworkSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // An unassigned manager is looked up in the scene and cached in the field, so Init
            // below receives the same instance.
            if (m_mlapiNetworkManager == null)
            {
                m_mlapiNetworkManager = GameObjectUtils.FindObjectOfType<global::MLAPI.NetworkManager>();
            }

            return new MLAPINetworkSystem(m_mlapiNetworkManager, useNetworkEventLogger);
        }

        protected override void Init(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem, MLAPINetworkSystem system)
        {
            base.Init(systemAccessor, conversionSystem, system);
            system.SetNetworkManager(m_mlapiNetworkManager);
        }

        /// <summary>
        /// Explicit interface implementation: code that asks for the interface type gets the system
        /// from the base GetOrCreateSystem.
        /// </summary>
        INetworkSystem ISystemBootstrap<INetworkSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return base.GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }

    /// <summary>
    /// The wrapper only adds a visible menu entry; the base class hides itself from the menu.
    /// </summary>
    [AddComponentMenu("Sim Framework/Network/MLAPI Network System")]
    public class MLAPINetworkSystemBootstrapWrapper : MLAPINetworkSystemBootstrap { }
}
