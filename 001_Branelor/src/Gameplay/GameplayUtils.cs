using Branelor.Combat;
using Branelor.Movement;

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

        /// <summary>
        /// Position and rotation of the first waypoint matching the settings whose Role is the
        /// given role, with its LocationID as locID (-1 when it has none). Without such a
        /// waypoint, a random waypoint matching the settings and locID -1.
        /// </summary>
        public static SpawnLocation GetSpawnLocation(WaypointSettings settings, RoleType role, IWaypointSettingsSystem waypointSettingsSystem, IComponentSystem<IEntityComponent> ecs, ITransformSystem transformSystem)
        {
            foreach (var waypoint in waypointSettingsSystem.GetWaypoints(settings))
            {
                if (ecs.HasComponent<Role>(waypoint) && ecs.GetComponent<Role>(waypoint).value == role)
                {
                    var positionAndRotation = transformSystem.GetPositionAndRotation(waypoint);
                    return new SpawnLocation
                    {
                        locID = ecs.HasComponent<LocationID>(waypoint) ? ecs.GetComponent<LocationID>(waypoint).value : -1,
                        position = positionAndRotation.first,
                        rotation = positionAndRotation.second
                    };
                }
            }

            var randomLocation = waypointSettingsSystem.GetRandomLocation(settings);
            return new SpawnLocation { locID = -1, position = randomLocation.first, rotation = randomLocation.second };
        }
    }
}
