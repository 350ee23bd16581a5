using System.Collections.Generic;

namespace Branelor
{
    /// <summary>
    /// Reads the ReferencePoint components: a reference point is an entity whose ReferencePoint
    /// names its type and target. Queries run over the components as they are now, so points
    /// added or changed elsewhere are seen at once; of several matching points the first found
    /// is returned, and none gives Entity.Null. Positions and transforms of a missing point fall
    /// back to the target's (or root's) own.
    /// </summary>
    public class DefaultReferencePointSystem : BaseSystem, IReferencePointSystem
    {
        private ITransformSystem m_transformSystem;

        public DefaultReferencePointSystem(ITransformSystem transformSystem)
        {
            m_transformSystem = transformSystem;
        }

        public Entity[] GetReferencePoints(Entity refTarget)
        {
            var points = new List<Entity>();
            foreach (var pair in ecs.GetEntityComponentPairs<ReferencePoint>())
            {
                if (pair.second.target == refTarget)
                    points.Add(pair.first);
            }
            return points.ToArray();
        }

        public Entity[] GetReferencePoints(Entity refTarget, ReferencePointType type)
        {
            var points = new List<Entity>();
            foreach (var pair in ecs.GetEntityComponentPairs<ReferencePoint>())
            {
                if (pair.second.target == refTarget && pair.second.type == type)
                    points.Add(pair.first);
            }
            return points.ToArray();
        }

        public Entity GetReferencePoint(Entity refTarget, ReferencePointType type)
        {
            foreach (var pair in ecs.GetEntityComponentPairs<ReferencePoint>())
            {
                if (pair.second.target == refTarget && pair.second.type == type)
                    return pair.first;
            }
            return Entity.Null;
        }

        /// <summary>
        /// A point of the root itself comes first; otherwise a point of that type that is the root
        /// or lies under it, whatever its target.
        /// </summary>
        public Entity GetReferencePointInHierarchy(Entity root, ReferencePointType type)
        {
            Entity point = GetReferencePoint(root, type);
            if (point != Entity.Null)
                return point;

            if (IsReferencePoint(root, type))
                return root;

            foreach (var child in m_transformSystem.GetChildrenRecursively(root))
            {
                if (IsReferencePoint(child, type))
                    return child;
            }
            return Entity.Null;
        }

        public bool HasReferencePointInHierarchy(Entity root, ReferencePointType type)
        {
            return GetReferencePointInHierarchy(root, type) != Entity.Null;
        }

        public bool HasReferences(Entity refTarget)
        {
            return GetReferencePoints(refTarget).Length > 0;
        }

        public Entity GetReferenceTarget(Entity reference)
        {
            return HasReferenceTarget(reference) ? ecs.GetComponent<ReferencePoint>(reference).target : Entity.Null;
        }

        public bool HasReferenceTarget(Entity reference)
        {
            return ecs.HasComponent<ReferencePoint>(reference);
        }

        public Vector3 GetReferencePosition(Entity refTarget, ReferencePointType type)
        {
            return m_transformSystem.GetPosition(OrSelf(GetReferencePoint(refTarget, type), refTarget));
        }

        public Vector3 GetReferencePositionInHierarchy(Entity root, ReferencePointType type)
        {
            return m_transformSystem.GetPosition(OrSelf(GetReferencePointInHierarchy(root, type), root));
        }

        public Vector3 GetReferenceLocalPosition(Entity refTarget, ReferencePointType type)
        {
            return m_transformSystem.GetLocalPosition(OrSelf(GetReferencePoint(refTarget, type), refTarget));
        }

        public Pair<Vector3, Quaternion> GetTransform(Entity refTarget, ReferencePointType type)
        {
            return m_transformSystem.GetPositionAndRotation(OrSelf(GetReferencePoint(refTarget, type), refTarget));
        }

        public Pair<Vector3, Quaternion> GetLocalTransform(Entity refTarget, ReferencePointType type)
        {
            return m_transformSystem.GetLocalPositionAndRotation(OrSelf(GetReferencePoint(refTarget, type), refTarget));
        }

        /// <summary>
        /// Writes the reference's ReferencePoint component, so a reference has one target and type.
        /// </summary>
        public void AddReferencePoint(Entity refTarget, Entity reference, ReferencePointType type)
        {
            ecs.SetComponent(reference, new ReferencePoint { type = type, target = refTarget });
        }

        private bool IsReferencePoint(Entity entity, ReferencePointType type)
        {
            return ecs.HasComponent<ReferencePoint>(entity) && ecs.GetComponent<ReferencePoint>(entity).type == type;
        }

        private static Entity OrSelf(Entity point, Entity self)
        {
            return point != Entity.Null ? point : self;
        }
    }
}
