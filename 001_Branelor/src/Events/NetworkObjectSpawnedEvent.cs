/*
 * Payload carrying only the network id of a spawned object.
 */
using UnityEngine;

namespace Branelor.Events
{
    public struct NetworkObjectSpawnedEvent : ISimulationEvent
    {
        public ulong networkID;
    }
}
