/*
 * Role this process takes in a network connection: client, host or server.
 */
namespace Branelor.Network
{
    public enum NetworkConnectionEndPoint
    {
        Client,
        Host,
        Server
    }
}
