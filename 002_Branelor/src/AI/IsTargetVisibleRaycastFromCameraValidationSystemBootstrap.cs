using UnityEngine;

namespace Branelor.AI
{
    /// <summary>
    /// Creates the target check that accepts a target only when a ray from the screen centre of
    /// the searcher's camera reference point hits it within raycastDistance.
    /// </summary>
    [AddComponentMenu("")]
    public class IsTargetVisibleRaycastFromCameraValidationSystemBootstrap : SystemBootstrap<IsTargetVisibleRaycastFromCameraValidationSystem>, ISystemBootstrap<ITargetValidationSystem>
    {
        public ReferencePointType cameraRef = ReferencePointType.Camera;
        public float raycastDistance = float.PositiveInfinity;

        protected override IsTargetVisibleRaycastFromCameraValidationSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new IsTargetVisibleRaycastFromCameraValidationSystem(cameraRef, raycastDistance);
        }

        ITargetValidationSystem ISystemBootstrap<ITargetValidationSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}
