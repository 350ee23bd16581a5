/*
 * Exchanges protobuf Entity messages over the async TCP socket. InitApi shows the local IP and
 * port 11000 when a network is available and registers a receive callback on the socket. It also
 * maps the connect, host, server, disconnect and send events onto socket calls. Received bytes are
 * parsed into an Entity, which is logged and shown in the message sender menu; sending serializes
 * a new Entity. Every handler uses m_socket, so InitApi must run before any event arrives.
 */
namespace Branelor.Examples
{
    using Branelor.Events;
    using Branelor.Network;
    using Branelor.UI;

    public class ExampleProtobuf : UnityApplicationEntryPoint
    {
        Branelor.Network.AsyncTCPSocketSystem m_socket;
        public int m_bufferSize = 1024;

        public override void InitApi()
        {
            base.InitApi();

            if (DeviceUtils.IsNetworkAvailable())
            {
                api.uiSystem.GetMenu<INetworkConnectionMenu>().SetConnectionInfo(DeviceUtils.GetLocalIPAddress(), 11000);
            }
            else
            {
                Logger.LogError("No network available. Check your network connetion and try again");
            }
                       
            m_socket = api.systemAccessor.GetSystem<AsyncTCPSocketSystem>();
            // The callback is attached as soon as the socket is fetched, before any of the
            // listeners below can open a connection.
            m_socket.AddOnSocketReceivedData(OnSocketReceivedData);

            api.eventSystem.AddListener<ConnectClientEvent>(SimulationEventTypes.ConnectToHost, OnConnectClient);
            api.eventSystem.AddListener<StartHostEvent>(SimulationEventTypes.StartHost, OnStartHost);
            api.eventSystem.AddListener<StartServerEvent>(SimulationEventTypes.StartServer, OnStartServer);
            api.eventSystem.AddListener<DisconnectEvent>(SimulationEventTypes.Disconnect, OnDisconnect);
            api.eventSystem.AddListener<SendMessageEvent>(SimulationEventTypes.SendMessageNetwork, OnSendMessage);            
        }    

        private void OnSocketReceivedData(byte[] data)
        {
            Lorvafen.Protobuf.Entity entity = new Lorvafen.Protobuf.Entity();
            // The parsed message returned here replaces the empty instance.
            entity = TextUtils.GetProtobufMessage(entity, data);
            Logger.Log(entity.ToString());

            api.uiSystem.GetMenu<IMessageSenderMenu>().SetReceivedMessage(entity.ToString());
        }

        private void OnSendMessage(SendMessageEvent e)
        {
            // The outgoing message carries EngineID 10 and the scenario id converted to int, and
            // is then serialized to bytes for Send.
            Lorvafen.Protobuf.Entity state = new Lorvafen.Protobuf.Entity
            {
                EngineID = 10,
                SimID = (int)api.scenarioSystem.id
            };

            byte[] msg = TextUtils.GetBytes(state);
            m_socket.Send(msg);
        }

        private void OnConnectClient(ConnectClientEvent e)
        {
            m_socket.Connect(e.ip, e.port);
            ShowMessageSenderMenu(true);
        }

        private void OnStartHost(StartHostEvent e)
        {
            // Host and server both listen on this device's local IP at the port carried by the
            // event.
            m_socket.Listen(DeviceUtils.GetLocalIPAddress(), e.port);
            ShowMessageSenderMenu(true);
        }

        private void OnStartServer(StartServerEvent e)
        {
            m_socket.Listen(DeviceUtils.GetLocalIPAddress(), e.port);
            ShowMessageSenderMenu(true);
        }

        private void OnDisconnect(DisconnectEvent e)
        {
            m_socket.Disconnect();
            ShowMessageSenderMenu(false);
        }

        private void ShowMessageSenderMenu(bool show)
        {
            api.uiSystem.GetMenu<IMessageSenderMenu>().Show(show);
        }
    }
}
