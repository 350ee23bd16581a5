/*
 * Exposes read-only elapsed and per-frame times plus a settable float scaler for the delta.
 */
namespace Branelor
{
    public interface ISimulationTimeSystem : IBaseSystem
    {
        float numSecondsSinceSimulationStart { get; }
        float deltaTime { get; }

        float deltaTimeScaler { get; set; }
    }
}
