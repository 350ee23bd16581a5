using Branelor.Events;
using UnityEngine;

namespace Branelor.Examples
{
    /// <summary>
    /// Sample scene that records entity events in a cache, reads them back and then flushes the
    /// cache.
    /// </summary>
    public class ExampleEventsCache : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            // The base call must run before the cache system is added, since it relies on api.
            base.InitApi();

            // Create a Event Cache for all of SimulationEventTypes.Entity events
            var cache = AddInjectAndInitSystem<SpecificEventListenerCacheSystem>(new SpecificEventListenerCacheSystem(SimulationEventTypes.Entity));
            // Add the cache LogManagmentSystem, so that any events will get logged to it
            api.eventLogSystem.Add(cache);

            //  Create some entities
            api.entitySystem.Create("Entity00", new Vector3(1, 2, 3), Quaternion.identity); // this will create a event of type 'SimulationEventTypes.CreateEntity'
            // With the call above, the cache holds two events after this line.
            api.entitySystem.Create("Entity01", new Vector3(4, 5, 6), Quaternion.identity); // this will create a event of type 'SimulationEventTypes.CreateEntity'

            //  The cache will have recorded the two events
            EntityCreatedEvent[] events = cache.Get<EntityCreatedEvent>(SimulationEventTypes.Entity);
            PrintEvents(events); // prints two events

            // Empties the cache, so the next Get returns nothing.
            cache.Flush();

            //  The cache will be empty
            events = cache.Get<EntityCreatedEvent>(SimulationEventTypes.Entity);
            PrintEvents(events); // print "No Events"

        }

        private void PrintEvents(EntityCreatedEvent[] events)
        {
            // Handles both a null array and an empty one, so either result from the cache prints
            // the same message.
            if (events == null || events.Length == 0)
            {
                Logger.Log("No events");
                return;
            }

            for (int i = 0; i < events.Length; i++)
            {
                Logger.LogFormat("{0} {1}", events[i].entity, events[i].position);
            }
        }
    }
}
