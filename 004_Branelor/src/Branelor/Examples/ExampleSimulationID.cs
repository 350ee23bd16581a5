/*
 * Finds an entity by the name set in the inspector, gives it simulation id 50 through
 * ISimulationIDSystem, then reads the id back and logs it as a set-then-get round trip.
 */
using Branelor.Scenario;

namespace Branelor.Examples
{
    public class ExampleSimulationID : UnityApplicationEntryPoint
    {
        public string m_entityName = "Entity";

        public override void InitApi()
        {
            base.InitApi();

            // Every entity can have an ID (useful for serializing data into JSON)
            Entity entity = api.entitySystem.Find(m_entityName);
            ISimulationIDSystem simIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();
            simIDSystem.SetID(entity, new SimulationID { id = 50 });
            SimulationID id = simIDSystem.GetID(entity);
            Logger.Log("simID " + id.id.ToString());
        }
    }
}
