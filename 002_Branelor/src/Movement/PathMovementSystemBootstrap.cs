using UnityEngine;

namespace Branelor.Movement
{
    /// <summary>
    /// Creates the system that moves entities with a PathStatus from waypoint to waypoint; needs
    /// the navigation movement system bootstrap on the referenced object.
    /// </summary>
    [AddComponentMenu("")]
    public class PathMovementSystemBootstrap : SystemBootstrap<PathMovementSystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<INavigationMovementSystem>))]
        public GameObject navigationSystem;

        protected override PathMovementSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new PathMovementSystem(GetSystemFromGo<INavigationMovementSystem>(navigationSystem, systemAccessor, conversionSystem));
        }
    }
}
