namespace Branelor.Scenario
{
    /// <summary>
    /// Keeps each entity's simulation id in its SimulationID component, so ids set by bootstraps,
    /// presets or SetID are all found. An entity without one reads as id 0; an id no entity has
    /// gives Entity.Null, and of entities sharing an id the first found is returned.
    /// </summary>
    public class SimulationIDSystem : BaseSystem, ISimulationIDSystem
    {
        public void SetID(Entity entity, SimulationID simID)
        {
            ecs.SetComponent(entity, simID);
        }

        public SimulationID GetID(Entity entity)
        {
            return ecs.GetComponent<SimulationID>(entity);
        }

        public Entity GetEntityFromID(SimulationID simID)
        {
            return GetEntityFromID(simID.id);
        }

        public Entity GetEntityFromID(int simID)
        {
            foreach (var pair in ecs.GetEntityComponentPairs<SimulationID>())
            {
                if (pair.second.id == simID)
                    return pair.first;
            }
            return Entity.Null;
        }

        /// <summary>
        /// Every entity with a SimulationID and its id, at the same index.
        /// </summary>
        public Pair<Entity[], SimulationID[]> GetSimulationIDs()
        {
            var pairs = ecs.GetEntityComponentPairs<SimulationID>();
            var entities = new Entity[pairs.Length];
            var ids = new SimulationID[pairs.Length];
            for (int i = 0; i < pairs.Length; ++i)
            {
                entities[i] = pairs[i].first;
                ids[i] = pairs[i].second;
            }
            return new Pair<Entity[], SimulationID[]> { first = entities, second = ids };
        }
    }
}
