/*
 * Two-way mapping between entities and SimulationIDs. Lookup by ID accepts a SimulationID or an
 * int, and all pairs can be listed together.
 */
namespace Branelor.Scenario
{
    public interface ISimulationIDSystem : IBaseSystem
    {
        void SetID(Entity entity, SimulationID simID);
        SimulationID GetID(Entity entity);
        Entity GetEntityFromID(SimulationID simID);
        Entity GetEntityFromID(int simID);
        Pair<Entity[], SimulationID[]> GetSimulationIDs();
    }
}
