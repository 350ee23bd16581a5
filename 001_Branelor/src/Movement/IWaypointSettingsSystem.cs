/*
 * Finds waypoints matching WaypointSettings flags and answers nearest, in-range and random
 * location queries, returning a position and rotation pair.
 */
using BRANELOR.API;
using UnityEngine;

namespace Branelor.Movement
{
    public interface IWaypointSettingsSystem : IBaseSystem
    {
        Entity[] GetWaypoints(WaypointSettings settings);

        /// <summary>
        /// Settings is a [Flags] value, so kinds combine; for example, BluforSpawn | Cover is 1 +
        /// 64 = 65.
        /// </summary>
        bool IsInRange(WaypointSettings settings, Vector3 position, float range);
        Entity GetNearest(WaypointSettings settings, Vector3 position);
        Entity GetNearest(WaypointSettings settings, Vector3 position, float range);
        Pair<Vector3, Quaternion> GetNearestLocation(WaypointSettings settings, Vector3 position);
        Pair<Vector3, Quaternion> GetNearestLocation(WaypointSettings settings, Vector3 position, float range);
        Pair<Vector3, Quaternion> GetRandomLocation(WaypointSettings settings);
    }
}
