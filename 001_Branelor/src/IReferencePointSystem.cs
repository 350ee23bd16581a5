/*
 * Declares lookups between a target entity and reference-point entities tagged with a
 * ReferencePointType. Lookups run both ways: from a target to its points, and from a point back to
 * its target.
 */
namespace Branelor
{
    public interface IReferencePointSystem : IBaseSystem
    {
        Entity[] GetReferencePoints(Entity refTarget);
        Entity[] GetReferencePoints(Entity refTarget, ReferencePointType type);
        Entity GetReferencePoint(Entity refTarget, ReferencePointType type);

        /// <summary>
        /// These variants take a root entity instead of the direct reference target.
        /// </summary>
        Entity GetReferencePointInHierarchy(Entity root, ReferencePointType type);
        bool HasReferencePointInHierarchy(Entity root, ReferencePointType type);

        bool HasReferences(Entity refTarget);

        Entity GetReferenceTarget(Entity reference);
        bool HasReferenceTarget(Entity reference);

        Vector3 GetReferencePosition(Entity refTarget, ReferencePointType type);
        Vector3 GetReferencePositionInHierarchy(Entity root, ReferencePointType type);
        Vector3 GetReferenceLocalPosition(Entity refTarget, ReferencePointType type);
        /// <summary>
        /// Returns a Pair with the position in first and the rotation in second, the same layout
        /// ITransformSystem uses.
        /// </summary>
        Pair<Vector3, Quaternion> GetTransform(Entity refTarget, ReferencePointType type);
        Pair<Vector3, Quaternion> GetLocalTransform(Entity refTarget, ReferencePointType type);

        /// <summary>
        /// Registers a reference entity under a type against a target; the ReferencePoint component
        /// carries these same type and target fields.
        /// </summary>
        void AddReferencePoint(Entity refTarget, Entity reference, ReferencePointType type);
    }
}
