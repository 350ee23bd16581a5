using UnityEngine;

namespace Branelor.Movement
{
    /// <summary>
    /// Makes this GameObject's entity a waypoint with the flags set in the inspector.
    /// </summary>
    [AddComponentMenu("")]
    public class WaypointBootstrap : EntityDataBootstrap<Waypoint> {}
}
