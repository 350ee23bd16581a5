/*
 * Entity component tagging a waypoint with WaypointSettings flags.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Movement
{
    [System.Serializable]
    public struct Waypoint : IEntityComponent
    {
        public WaypointSettings flags;
    }
}
