namespace Branelor.AI
{
    /// <summary>
    /// Accepts a target only when a raycast from the screen centre of the entity's camera point
    /// hits that exact entity.
    /// </summary>
    public class IsTargetVisibleRaycastFromCameraValidationSystem : Branelor.BaseSystem, ITargetValidationSystem
    {
        public ReferencePointType cameraRef = ReferencePointType.Camera;
        /// <summary>
        /// Infinite by default, so the ray is limited only by what it hits.
        /// </summary>
        public float raycastDistance = float.PositiveInfinity;

        public IsTargetVisibleRaycastFromCameraValidationSystem(ReferencePointType cameraRef, float raycastDistance)
        {
            this.cameraRef = cameraRef;
            this.raycastDistance = raycastDistance;
        }

        public bool IsValidTarget(Entity entity, Entity target)
        {
            // Get the referencepoint's position within its current hierarchy
            var refSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();
            var refPointEntity = refSystem.GetReferencePointInHierarchy(entity, cameraRef);

            // Call the physics system to retrieve the raycast information
            var raycastInfo = api.physicsSystem.RaycastFromScreenCenter(raycastDistance, refPointEntity);

            // Determine if the target returned by the raycast is our target
            return raycastInfo.isHit && raycastInfo.hitObject == target;
        }
    } // class IsTargetVisibleRaycastFromCameraValidationSystem 
} // namespace Branelor.AI
