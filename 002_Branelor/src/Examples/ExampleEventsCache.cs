/*
 * Caches EntityCreated events. A cache system built for that single event type is added to the
 * event log, and two entities are created. The cached events are then printed once before Flush
 * and once after it.
 */
namespace Branelor.Examples
{
    using Branelor.Events;

    public class ExampleEventsCache : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

            SpecificEventListenerCacheSystem eventCache =
                AddInjectAndInitSystem(new SpecificEventListenerCacheSystem(new[] { SimulationEventTypes.EntityCreated }));

            // The cache joins the event log before the entities are created, so their creation
            // events can reach it.
            api.eventLogSystem.Add(eventCache);

            api.entitySystem.Create("Entity00", new Vector3(1, 2, 3), Quaternion.identity);
            api.entitySystem.Create("Entity01", new Vector3(4, 5, 6), Quaternion.identity);

            EntityCreatedEvent[] events = eventCache.Get<EntityCreatedEvent>(SimulationEventTypes.EntityCreated);
            PrintEvents(events);

            eventCache.Flush();
            events = eventCache.Get<EntityCreatedEvent>(SimulationEventTypes.EntityCreated);
            PrintEvents(events);
        }

        void PrintEvents(EntityCreatedEvent[] events)
        {
            // A null array and an empty array are both reported as "No events".
            if (events == null || events.Length == 0)
            {
                Logger.Log("No events");
            }
            else
            {
                for (int i = 0; i < events.Length; i++)
                {
                    Logger.LogFormat("{0} {1}", events[i].entity, events[i].position);
                }
            }
        }
    }
}
