/*
 * Returns cached events of one type as an array, keyed by enum or raw int, with size and flush
 * settings.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Events
{
    public interface IEventCacheSystem : IBaseSystem
    {
        T[] Get<T>(SimulationEventTypes type) where T : ISimulationEvent;
        T[] Get<T>(int type) where T : ISimulationEvent;

        int maxSize { get; set; }
        float flushInterval { get; set; }

        void Flush();
    }
}
