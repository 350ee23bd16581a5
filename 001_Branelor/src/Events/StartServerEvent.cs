/*
 * Payload with the same fields as StartHostEvent, used for starting a server.
 */
using UnityEngine;

namespace Branelor.Events
{
    public struct StartServerEvent : ISimulationEvent
    {
        public string clientName;
        public string serverName;
        public string password;
        public int port;
    }
}
