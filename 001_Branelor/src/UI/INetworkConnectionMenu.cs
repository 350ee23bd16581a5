/*
 * Network connection menu that shows address, port and NetworkConnectionState, and starts a host,
 * server or client. IP and port arrive as strings, each through separate set and edit handlers.
 */
using Branelor.Network;

namespace Branelor.UI
{
    public interface INetworkConnectionMenu : IMenu, IUIElement
    {
        void SetConnectionInfo(string ip, int port);
        void SetState(NetworkConnectionState state);
        void OnStartHost();
        void OnStartServer();
        void OnStartClient();
        void OnSetIP(string ip);
        void OnEditIP(string ip);
        void OnSetPort(string port);
        void OnEditPort(string port);
    }
}
