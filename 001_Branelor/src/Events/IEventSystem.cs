/*
 * Registers typed listeners per event type and dispatches payloads to them.
 */
using BRANELOR.API;

namespace Branelor.Events
{
    public interface IEventSystem : IBaseSystem
    {
        // Add Event Listener
        int AddListener<T>(SimulationEventTypes eventType, SimulationEvent<T> cb);
        /// <summary>
        /// Each AddListener returns an int, the same type RemoveListener takes as listenerId.
        /// </summary>
        int AddListener<T>(SimulationEventTypes eventType, SimulationEvent<T> cb, int priority);
        /// <summary>
        /// Int overloads accept raw type numbers, such as custom types numbered from CustomEvents
        /// (10000) upward.
        /// </summary>
        int AddListener<T>(int eventType, SimulationEvent<T> cb);
        int AddListener<T>(int eventType, SimulationEvent<T> cb, int priority);

        // Remove Event Listener
        void RemoveListener(int listenerId);

        // Dispatch
        void DispatchEvent<T>(int eventType, T eventData);
        void DispatchEvent<T>(SimulationEventTypes eventType, T eventData);
    }
}
