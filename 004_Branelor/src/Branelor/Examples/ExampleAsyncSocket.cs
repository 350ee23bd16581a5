/*
 * Runs a TCP message demo from UI events. On init it puts the local address and port 11000 into
 * the connection menu when a network is available. It then fetches the shared
 * AsyncTCPSocketSystem, registers a receive callback and subscribes to five events. Connect, host
 * and server events open the socket and show the message sender menu; disconnect closes the socket
 * and hides the menu. Outgoing text goes straight to the socket, and received bytes are shown in
 * the menu as ASCII text. InitApi must run before any of these events arrives, since the socket
 * handlers use m_socket.
 */
using Branelor.Events;
using Branelor.Network;
using Branelor.UI;

namespace Branelor.Examples
{
    /// <summary>
    /// Persistent socket example. You can connect and disconnect multiple times.
    /// </summary>
    public class ExampleAsyncSocket : UnityApplicationEntryPoint
    {
        public int m_bufferSize = 1024;
        private AsyncTCPSocketSystem m_socket;

        public override void InitApi()
        {
            base.InitApi();

            if (DeviceUtils.IsNetworkAvailable())
            {
                // The port 11000 only pre-fills the menu; the connect and listen handlers take
                // their port from the event they receive.
                api.uiSystem.GetMenu<INetworkConnectionMenu>()
                    .SetConnectionInfo(DeviceUtils.GetLocalIPAddress(), 11000);
            }
            else
            {
                Logger.LogError("No network available. Check your network connetion and try again");
            }

            // Fetch socket system from system Accessor
            m_socket = api.systemAccessor.GetSystem<AsyncTCPSocketSystem>();
            // Registered before the listeners, so any connection opened by a later event already
            // has a receive handler.
            m_socket.AddOnSocketReceivedData(OnSocketReceivedData);

            // Add listener for events
            api.eventSystem.AddListener<ConnectClientEvent>(SimulationEventTypes.ConnectClient, OnConnectClient);
            api.eventSystem.AddListener<StartHostEvent>(SimulationEventTypes.StartHost, OnStartHost);
            api.eventSystem.AddListener<StartServerEvent>(SimulationEventTypes.StartServer, OnStartServer);
            api.eventSystem.AddListener<DisconnectEvent>(SimulationEventTypes.Disconnect, OnDisconnect);
            api.eventSystem.AddListener<SendMessageEvent>(SimulationEventTypes.SendMessage, OnSendMessage);
        }

        // Respond to event of ConnectClient
        private void OnConnectClient(ConnectClientEvent e)
        {
            m_socket.Connect(e.ip, e.port);
            ShowMessageSenderMenu(true, false);
        }

        // Respond to event of StartHost
        private void OnStartHost(StartHostEvent e)
        {
            // Host and server both listen on this device's local address with the port from the
            // event.
            m_socket.Listen(DeviceUtils.GetLocalIPAddress(), e.port);
            ShowMessageSenderMenu(true, true);
        }

        // Respond to event of StartServer
        private void OnStartServer(StartServerEvent e)
        {
            m_socket.Listen(DeviceUtils.GetLocalIPAddress(), e.port);
            ShowMessageSenderMenu(true, true);
        }

        // Respond to event of Disconnect
        private void OnDisconnect(DisconnectEvent e)
        {
            m_socket.Disconnect();
            ShowMessageSenderMenu(false, false);
        }

        // Respond to event of SendMessage
        private void OnSendMessage(SendMessageEvent e)
        {
            m_socket.Send(e.message);
        }

        // Show data received from the socket
        private void OnSocketReceivedData(byte[] data)
        {
            // The bytes are decoded as ASCII, so text sent in another encoding may not display as
            // written.
            api.uiSystem.GetMenu<IMessageSenderMenu>().SetReceivedMessage(TextUtils.GetStringAscii(data));
        }

        private void ShowMessageSenderMenu(bool show, bool isServer)
        {
            api.uiSystem.GetMenu<IMessageSenderMenu>().Show(show);
        }

    }
}
