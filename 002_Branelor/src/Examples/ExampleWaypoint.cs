/*
 * At startup, asks the waypoint settings system for a random Blufor spawn location and a random
 * Opfor one, then logs both parts of each returned pair.
 */
namespace Branelor.Examples {
    using Branelor.Movement;

    public class ExampleWaypoint : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();
            // Looked up through the system accessor, so a waypoint settings system must already be
            // registered.
            var waypointsSystem = api.systemAccessor.GetSystem<IWaypointSettingsSystem>();

            var blufor = waypointsSystem.GetRandomLocation(WaypointSettings.BluforSpawn);
            var opfor = waypointsSystem.GetRandomLocation(WaypointSettings.OpforSpawn);

            Logger.LogFormat("Blufor {0} {1}", blufor.first, blufor.second);
            Logger.LogFormat("Opfor {0} {1}", opfor.first, opfor.second);
        }
    }
}
