using Branelor.Events;
using UnityEngine;

namespace Branelor.Examples
{
    /// <summary>
    /// Sample scene showing listeners for a built-in event, a custom int event and a generic
    /// component-added event.
    /// </summary>
    public class ExampleEvents : UnityApplicationEntryPoint
    {
        /// <summary>
        /// Custom event types are plain ints chosen by the caller, kept clear of the built-in
        /// SimulationEventTypes values.
        /// </summary>
        private const int CustomEventType = 10001;

        public override void InitApi()
        {
            // The base call has to come first so that api and its event system exist before
            // listeners are added.
            base.InitApi();

            // Create a listener for the ApiInitalizedEvent event on event type 0 (this is a internal event)
            api.eventSystem.AddListener<ApiInitializedEvent>(SimulationEventTypes.ApiInitialized, ApiInited);

            // Create a listner for our customer event, using an int as the event data type
            api.eventSystem.AddListener<int>(CustomEventType, OnCustomEventTypeReceived);

            // Dispatch CustomEventType
            api.eventSystem.DispatchEvent(CustomEventType, 10);

            // Create a listener for a ComponentAdded data event
            api.eventSystem.AddListener<EntityComponentAddedEvent<IEntityComponent>>(SimulationEventTypes.EntityComponentAdded, DataAdded);

            // Create an entity with components
            api.entitySystem.Create("SuperEntity",
                                    Vector3.zero,
                                    Quaternion.identity,
                                    new Health { current = 10, max = 20 },
                                    new Speed { current = 3, max = 5 });
        }

        /// <summary>
        /// Listens on the IEntityComponent base type, so it receives every added component and
        /// filters by concrete type.
        /// </summary>
        private void DataAdded(EntityComponentAddedEvent<IEntityComponent> e)
        {
            // IEntityComponents can be subcribed as their concrete types.  See example here:

            if (e.component is Health)
            {
                // The cast is guarded by the is check above, so it cannot throw here.
                Health comp = (Health)e.component;
                Logger.Log("Health Component Added: " + comp.current.ToString() + " " + comp.max.ToString());
            }
            else if (e.component is Speed)
            {
                Speed comp = (Speed)e.component;
                Logger.Log("Speed Component Added: " + comp.current.ToString() + " " + comp.max.ToString());
            }
        }

        /// <summary>
        /// Logs only when the ApiInitialized event is delivered to this listener.
        /// </summary>
        private void ApiInited(ApiInitializedEvent e)
        {
            Logger.Log("ApiInited");
        }

        /// <summary>
        /// Receives the int payload given to DispatchEvent, which is 10 in this scene.
        /// </summary>
        private void OnCustomEventTypeReceived(int value)
        {
            Logger.Log("OnCustomEventTypeReceived: " + value.ToString());
        }
    }
}
