/*
 * Payload with client and server names, password and port for starting a host.
 */
using UnityEngine;

namespace Branelor.Events
{
    public struct StartHostEvent : ISimulationEvent
    {
        public string clientName;
        public string serverName;
        public string password;
        public int port;
    }
}
