/*
 * Payload with the address, port, client name and password used to connect a client.
 */
namespace Branelor.Events
{
    public struct ConnectClientEvent : ISimulationEvent
    {
        public string ip;
        public int port;
        public string clientName;
        public string password;
    }
}
