using UnityEngine;

namespace Branelor.Movement
{
    /// <summary>
    /// Creates the system that finds waypoints by their flags; needs the transform system bootstrap
    /// on the referenced object.
    /// </summary>
    [AddComponentMenu("")]
    public class WaypointSettingsSystemBootstrap : SystemBootstrap<WaypointSettingsSystem>, ISystemBootstrap<IWaypointSettingsSystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<ITransformSystem>))]
        public GameObject transformSystem;

        protected override WaypointSettingsSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new WaypointSettingsSystem(GetSystemFromGo<ITransformSystem>(transformSystem, systemAccessor, conversionSystem));
        }

        IWaypointSettingsSystem ISystemBootstrap<IWaypointSettingsSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
