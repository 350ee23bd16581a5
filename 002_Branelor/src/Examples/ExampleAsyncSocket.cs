namespace Branelor.Examples
{
    using Branelor.Events;
    using Branelor.Network;
    using Branelor.UI;

    /// <summary>
    /// Sample scene that sends and receives plain text over the asynchronous TCP socket system.
    /// </summary>
    public class ExampleAsyncSocket : UnityApplicationEntryPoint
    {
        Branelor.Network.AsyncTCPSocketSystem m_socket;
        public int m_bufferSize = 1024;

        public override void InitApi()
        {
            base.InitApi();

            if (DeviceUtils.IsNetworkAvailable())
            {
                // 11000 is only the default port shown in the connection menu.
                api.uiSystem.GetMenu<INetworkConnectionMenu>().SetConnectionInfo(DeviceUtils.GetLocalIPAddress(), 11000);
            }
            else
            {
                Logger.LogError("No network available. Check your network connetion and try again");
            }
            
            m_socket = api.systemAccessor.GetSystem<AsyncTCPSocketSystem>();
            m_socket.AddOnSocketReceivedData(OnSocketReceivedData);

            api.eventSystem.AddListener<ConnectClientEvent>(SimulationEventTypes.ConnectToHost, OnConnectClient);
            api.eventSystem.AddListener<StartHostEvent>(SimulationEventTypes.StartHost, OnStartHost);
            api.eventSystem.AddListener<StartServerEvent>(SimulationEventTypes.StartServer, OnStartServer);
            api.eventSystem.AddListener<DisconnectEvent>(SimulationEventTypes.Disconnect, OnDisconnect);
            api.eventSystem.AddListener<SendMessageEvent>(SimulationEventTypes.SendMessageNetwork, OnSendMessage);            
        }

        private void OnConnectClient(ConnectClientEvent e)
        {
            m_socket.Connect(e.ip, e.port);
            ShowMessageSenderMenu(true, false);
        }

        private void OnStartHost(StartHostEvent e)
        {
            m_socket.Listen(DeviceUtils.GetLocalIPAddress(), e.port);
            ShowMessageSenderMenu(true, true);
        }

        private void OnStartServer(StartServerEvent e)
        {
            m_socket.Listen(DeviceUtils.GetLocalIPAddress(), e.port);
            ShowMessageSenderMenu(true, true);
        }

        private void OnDisconnect(DisconnectEvent e)
        {
            m_socket.Disconnect();
            ShowMessageSenderMenu(false, false);
        }

        private void OnSendMessage(SendMessageEvent e)
        {
            // The message from the event is passed straight to the socket.
            m_socket.Send(e.message);
        }

        private void OnSocketReceivedData(byte[] data)
        {
            // Received bytes are decoded as ASCII.
            api.uiSystem.GetMenu<IMessageSenderMenu>().SetReceivedMessage(TextUtils.GetStringAscii(data));
        }

        /// <summary>
        /// Only show affects the menu; isServer is not used by this method.
        /// </summary>
        private void ShowMessageSenderMenu(bool show, bool isServer)
        {
            api.uiSystem.GetMenu<IMessageSenderMenu>().Show(show);
        }
    }
}
