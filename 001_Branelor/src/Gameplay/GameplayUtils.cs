namespace Branelor.Gameplay
{
    /// <summary>
    /// Helpers for gameplay code that combine several systems.
    /// </summary>
    public static class GameplayUtils
    {
        /// <summary>
        /// World position of the entity's reference point of the given type, searched through the
        /// entity's hierarchy; without such a point (or a reference point system), the entity's
        /// own position.
        /// </summary>
        public static Vector3 CalculateRefPosition(IApi api, Entity entity, ReferencePointType type)
        {
            var refPointSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();
            if (refPointSystem != null && refPointSystem.HasReferencePointInHierarchy(entity, type))
                return refPointSystem.GetReferencePositionInHierarchy(entity, type);

            return api.transformSystem.GetPosition(entity);
        }
    }
}
