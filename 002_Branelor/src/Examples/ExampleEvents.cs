/*
 * Shows the event system at work. It listens for the API-initialized event, sends and receives a
 * custom integer event, and logs the Health and Speed components reported when a new entity is
 * created with them.
 */
namespace Branelor.Examples
{
    using Branelor.Events;

    public class ExampleEvents : UnityApplicationEntryPoint
    {
        private const int CustomEventType = 10001;

        public override void InitApi()
        {
            base.InitApi();

            api.eventSystem.AddListener<ApiInitializedEvent>(SimulationEventTypes.Sim_ApiInitialized, ApiInited);
            // This listener is added before the dispatch below, so it is in place when the value
            // 10 is sent; that dispatch logs "OnCustomEventTypeReceived: 10".
            api.eventSystem.AddListener<int>(CustomEventType, OnCustomEventTypeReceived);
            api.eventSystem.DispatchEvent(CustomEventType, 10);
            // This listener is registered before Create, so the components added to SuperEntity
            // can be reported to DataAdded.
            api.eventSystem.AddListener<EntityComponentAddedEvent<IEntityComponent>>(SimulationEventTypes.EntityComponent_Added, DataAdded);
            Entity entity = api.entitySystem.Create<IEntityComponent>("SuperEntity", Vector3.zero, Quaternion.identity, new Health() { current = 10, max = 20 }, new Speed() { current = 3, max = 5 });
        }

        private void DataAdded(EntityComponentAddedEvent<IEntityComponent> e)
        {
            // Any component that is neither Health nor Speed is ignored.
            if (e.component is Health)
            {
                var health = (Health)e.component;
                Logger.Log("Health Component Added: " + health.current + " " + health.max);
            }
            else if (e.component is Speed)
            {
                var speed = (Speed)e.component;
                Logger.Log("Speed Component Added: " + speed.current + " " + speed.max);
            }
        }

        private void ApiInited(ApiInitializedEvent e)
        {
            Logger.Log("ApiInited");
        }

        private void OnCustomEventTypeReceived(int value)
        {
            Logger.Log("OnCustomEventTypeReceived: " + value);
        }
    }
}
