/*
 * Payload announcing a connected client and whether it is the local one.
 */
using UnityEngine;
using Branelor.Network;

namespace Branelor.Events
{
    public struct ClientConnectedEvent : ISimulationEvent
    {
        public NetworkClient client;
        public bool isLocalClient;
    }
}
