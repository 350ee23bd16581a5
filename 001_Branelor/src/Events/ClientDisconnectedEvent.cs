/*
 * Payload announcing a disconnected client and whether it is the local one.
 */
using UnityEngine;
using Branelor.Network;

namespace Branelor.Events
{
    public struct ClientDisconnectedEvent : ISimulationEvent
    {
        public NetworkClient client;
        public bool isLocalClient;
    }
}
