/*
 * Four-state connection status, passed to INetworkConnectionMenu.SetState.
 */
namespace Branelor.Network
{
    public enum NetworkConnectionState
    {
        Disconnected,
        Connecting,
        Connected,
        Disconnecting
    }
}
