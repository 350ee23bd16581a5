/*
 * Builds the time-of-day system around a scene directional light. CreateSystem converts the
 * light's GameObject into an entity by instance ID and passes it to the constructor; Init then
 * copies the inspector time zone onto the system. The result is exposed as ITimeOfDaySystem.
 */
using UnityEngine;

namespace Branelor.Gameplay
{
    [AddComponentMenu("")]
    public class DirectionalLightTimeOfDaySystemBootstrap : SystemBootstrap<DirectionalLightTimeOfDaySystem>, ISystemBootstrap<ITimeOfDaySystem>
    {
        public Light directionalLight;

        /// <summary>
        /// The inspector slider limits this to -14 through 12; the value reaches the system in
        /// Init, not through the constructor.
        /// </summary>
        [Range(-14, 12)]
        public float timeZone = 0;

        ITimeOfDaySystem ISystemBootstrap<ITimeOfDaySystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        override protected DirectionalLightTimeOfDaySystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // Without a light, an error is logged and null is returned instead of a system.
            if (directionalLight == null)
            {
                Logger.LogError("DirectionalLightTimeOfDaySystemBootstrap directionalLight is null");
                return null;
            }

            // The GameObject's instance ID is the key the conversion system uses to map the light
            // to its entity.
            var lightEntity = conversionSystem.ConvertToEntity(directionalLight.gameObject.GetInstanceID());
            return new DirectionalLightTimeOfDaySystem(lightEntity);
        }

        override protected void Init(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem, DirectionalLightTimeOfDaySystem system)
        {
            // Base initialization runs first, then the time zone is assigned.
            base.Init(systemAccessor, conversionSystem, system);
            system.timeZone = timeZone;
        }
    }
}
