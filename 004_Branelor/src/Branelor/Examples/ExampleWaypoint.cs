/*
 * At startup, asks the waypoint settings system for one random location of each of two kinds and
 * logs both halves of each result.
 */
using Branelor;
using Branelor.Movement;

namespace Branelor.Examples {

    public class ExampleWaypoint : UnityApplicationEntryPoint {
        public override void InitApi() {
            base.InitApi();

            var waypointSettingsSystem = base.api.systemAccessor.GetSystem<IWaypointSettingsSystem>();
            var getRandomPostionBlufor = waypointSettingsSystem.GetRandomLocation(WaypointSettings.InteractionPosition);
            // The DiversionPosition result is logged under the label Opfor, and the
            // InteractionPosition one under Blufor.
            var getRandomPostionOpfor = waypointSettingsSystem.GetRandomLocation(WaypointSettings.DiversionPosition);
            Logger.LogFormat("Blufor {0} {1}", getRandomPostionBlufor.first, getRandomPostionBlufor.second);
            Logger.LogFormat("Opfor {0} {1}", getRandomPostionOpfor.first, getRandomPostionOpfor.second);
        }
    }
}
