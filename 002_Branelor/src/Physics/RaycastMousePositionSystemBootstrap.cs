/*
 * Exposes a RaycastMousePositionSystem, which needs no dependencies, as an IRaycastSystem;
 * CreateSystem just constructs it and GetSystem returns the inherited GetOrCreateSystem result.
 */
using UnityEngine;

namespace Branelor.Physics
{
    [AddComponentMenu("")]
    public class RaycastMousePositionSystemBootstrap : SystemBootstrap<RaycastMousePositionSystem>, ISystemBootstrap<IRaycastSystem>
    {
        protected override RaycastMousePositionSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new RaycastMousePositionSystem();
        }

        /// <summary>
        /// Implemented publicly, so it can also be called on the concrete bootstrap type.
        /// </summary>
        public IRaycastSystem GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
