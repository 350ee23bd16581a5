/*
 * Contract for timed malfunctions and repairs of equipment items by SimulationID, and for listing
 * simulated weapons.
 */
using Branelor.Scenario;

namespace Branelor.Lorvafen
{
    public interface IEquipmentService : IBaseLorvafenService
    {
        void Malfunction(SimulationID item, float duration);
        void Repair(SimulationID item, float duration);
        SimulatedEntity[] GetSimulationWeapons();
    }
}
