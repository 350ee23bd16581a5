/*
 * Finds waypoint entities whose Waypoint flags include every flag in a WaypointSettings value, and
 * answers queries over them: the nearest one within a range, its position and rotation, a random
 * one, or whether any lies in range. Each public method runs a fresh query through QueryWaypoints,
 * and positions and rotations come from the injected transform system.
 */
using System.Collections.Generic;

namespace Branelor.Movement
{
	public class WaypointSettingsSystem : BaseSystem, IWaypointSettingsSystem
    {
        ITransformSystem transformSystem;
        public WaypointSettingsSystem(ITransformSystem transformSystem)
        {
            this.transformSystem = transformSystem;
        }

        public Entity GetNearest( WaypointSettings settings, Vector3 position)
        {
            // PositiveInfinity as the range lets any finite distance pass the range test.
            return GetNearest(settings, position, float.PositiveInfinity);
        }

        public Entity GetNearest(WaypointSettings settings, Vector3 position, float range)
        {
            Entity[] waypoints = QueryWaypoints(settings);
            Entity closest = Entity.Null;

            float closestDistance = float.MaxValue;

            for (int i = 0; i < waypoints.Length; i++)
            {
                Vector3 entityPosition = transformSystem.GetPosition(waypoints[i]);
                float dist = Vector3.Distance(entityPosition, position);
                // The strict comparison keeps the first of equally distant waypoints; the range
                // check is inclusive, so a waypoint exactly at range still counts.
                if (closestDistance > dist && dist <= range)
                {
                    closestDistance = dist;
                    closest = waypoints[i];
                }
            }

            // Entity.Null when no matching waypoint lies within range.
            return closest;
        }

        public Pair<Vector3, Quaternion> GetNearestLocation(WaypointSettings settings, Vector3 position)
        {
            return GetNearestLocation(settings, position, float.PositiveInfinity);
        }

        public Pair<Vector3, Quaternion> GetNearestLocation(WaypointSettings settings, Vector3 position, float range)
        {
            Pair<Vector3, Quaternion> result = new Pair<Vector3, Quaternion>();
            Entity waypoint = GetNearest(settings, position, range);
            // With no waypoint in range the caller gets a default-initialised pair, the same as
            // from the no-waypoint path of GetRandomLocation.
            if (waypoint == Entity.Null) return result;
            result.first = transformSystem.GetPosition(waypoint);
            result.second = transformSystem.GetRotation(waypoint);
            return result;
        }

        public Pair<Vector3, Quaternion> GetRandomLocation(WaypointSettings settings)
        {
            Entity[] waypoints = QueryWaypoints(settings);
            
            if (waypoints == null || waypoints.Length == 0)
            {
                return new Pair<Vector3, Quaternion>();
            }

            // The integer Range overload excludes the upper bound, so the index stays within the
            // array.
            Entity waypoint = waypoints[Random.Range(0, waypoints.Length)];
            Pair<Vector3, Quaternion> result = new Pair<Vector3, Quaternion>
            {
                first = transformSystem.GetPosition(waypoint),
                second = transformSystem.GetRotation(waypoint)
            };
            return result;
        }

        public Entity[] GetWaypoints(WaypointSettings settings)
        {
            return QueryWaypoints(settings);
        }

        public bool IsInRange(WaypointSettings settings, Vector3 position, float range)
        {
            return GetNearest(settings, position, range) != Entity.Null;
        }

        private Entity[] QueryWaypoints(WaypointSettings settings)
        {
            List<Entity> list = new List<Entity>();
            EntityQuery query = ecs.GetEntitiesWith(typeof(Waypoint));
            for (int i = 0; i < query.entities.Length; i++)
            {
                // The mask test passes when every bit set in settings is also set on the waypoint;
                // extra flags on the waypoint do not matter.
                if ((ecs.GetComponent<Waypoint>(query.entities[i]).flags & settings) == settings)
                {
                    list.Add(query.entities[i]);
                }
            }

            if (list.Count == 0)
            {
                // After this warning an empty array is still returned, so callers loop zero times
                // rather than failing.
                Logger.LogWarningFormat("No waypoints found with settings: {0}", settings);
            }

            return list.ToArray();
        }
    }
}
