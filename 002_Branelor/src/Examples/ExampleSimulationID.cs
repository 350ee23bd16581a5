/*
 * Sets simulation ID 50 on the entity named by m_entityName, then reads it back and logs it.
 */
namespace Branelor.Examples
{
    using Branelor.Scenario;

    public class ExampleSimulationID : UnityApplicationEntryPoint
    {
        public string m_entityName = "Entity";

        public override void InitApi()
        {
            base.InitApi();

            Entity entity = api.entitySystem.Find(m_entityName);
            ISimulationIDSystem simIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();
            simIDSystem.SetID(entity, new SimulationID() { id = 50 });

            // Reads the ID back from the same system, which logs simID 50 if SetID stored it.
            SimulationID simID = simIDSystem.GetID(entity);
            Logger.Log("simID " + simID.id);
        }
    }
}
