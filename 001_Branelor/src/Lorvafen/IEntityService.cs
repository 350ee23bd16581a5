/*
 * Contract for moving and highlighting simulation entities addressed by SimulationID, and for
 * listing every simulated entity.
 */
using Branelor.Math;
using Branelor.Scenario;

namespace Branelor.Lorvafen
{
    public interface IEntityService : IBaseLorvafenService
    {
        void SetPosition(SimulationID entity, Vector3 position, GlobalCoordinateSystem gcs);
        void SetHighlight(SimulationID entity, bool highlight);
        SimulatedEntity[] GetSimulationEntities();
    }
}
