/*
 * Builds a RaycastInspectionSystem from a raycast system, an entity data display system, a ray
 * distance and a mouse button, and exposes it as IInspectionSystem. Both systems come from
 * bootstrap components on referenced GameObjects.
 */
using Branelor.Physics;
using Branelor.UI;
using UnityEngine;

namespace Branelor.Gameplay
{
    [AddComponentMenu("")]
    public class RaycastInspectionSystemBootstrap : SystemBootstrap<RaycastInspectionSystem>,
        ISystemBootstrap<IInspectionSystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<IRaycastSystem>))]
        public GameObject raycastSystem;

        /// <summary>
        /// Passed unchanged to the constructor, together with the mouse button (Left by default).
        /// </summary>
        public float raycastDistance = 10;

        public MouseButton mouseButton = MouseButton.Left;

        [TypeConstraint(typeof(ISystemBootstrap<IEntityDataDisplaySystem>))]
        public GameObject displaySystem;

        /// <summary>
        /// Unlike the other bootstraps here, this getter is public and implicit, so it can also be
        /// called directly on the class.
        /// </summary>
        public IInspectionSystem GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        protected override RaycastInspectionSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // Constructor argument order is raycast system, display system, distance, button, and
            // both referenced objects must carry their bootstrap component.
            return new RaycastInspectionSystem(raycastSystem.GetComponent<ISystemBootstrap<IRaycastSystem>>().GetSystem(systemAccessor, conversionSystem),
                displaySystem.GetComponent<ISystemBootstrap<IEntityDataDisplaySystem>>().GetSystem(systemAccessor, conversionSystem),
                raycastDistance, mouseButton);
        }
    }
}
