/*
 * Runs a connect, host and disconnect flow over the shared AsyncTCPSocketSystem, exchanging
 * protobuf messages instead of plain text. Each send builds a Lorvafen.Protobuf.Entity, serializes
 * it and writes the bytes to the socket. Each receive parses the incoming bytes back into an
 * Entity and shows its text in the log and in the message sender menu. Connect, host and server
 * events open the socket and show that menu; disconnect closes the socket and hides it. InitApi
 * must run first, since the handlers use m_socket.
 */
using Branelor.Events;
using Branelor.Network;
using Branelor.UI;
using UnityEngine;

namespace Branelor.Examples
{
    public class ExampleProtobuf : UnityApplicationEntryPoint
    {
        public int m_bufferSize = 1024;
        private AsyncTCPSocketSystem m_socket;

        public override void InitApi()
        {
            base.InitApi();

            // Set up server ip and port
            if (DeviceUtils.IsNetworkAvailable())
            {
                // Port 11000 is only a default in the connection menu; the port actually used
                // comes from each connect or listen event.
                api.uiSystem.GetMenu<INetworkConnectionMenu>()
                    .SetConnectionInfo(DeviceUtils.GetLocalIPAddress(), 11000);
            }
            else
            {
                Logger.LogError("No network available. Check your network connetion and try again");
            }

            // Fetch socket system from system Accessor
            m_socket = api.systemAccessor.GetSystem<AsyncTCPSocketSystem>();

            // Assign onSocketReceivedData function to m_socket
            m_socket.AddOnSocketReceivedData(OnSocketReceivedData);

            // Add listener for various event types
            api.eventSystem.AddListener<ConnectClientEvent>(SimulationEventTypes.ConnectClient, OnConnectClient);
            api.eventSystem.AddListener<StartHostEvent>(SimulationEventTypes.StartHost, OnStartHost);
            api.eventSystem.AddListener<StartServerEvent>(SimulationEventTypes.StartServer, OnStartServer);
            api.eventSystem.AddListener<DisconnectEvent>(SimulationEventTypes.Disconnect, OnDisconnect);

            // Listen for sending message event from message sender menu
            api.eventSystem.AddListener<SendMessageEvent>(SimulationEventTypes.SendMessage, OnSendMessage);
        }

        // Process the data received from async tcp socket system
        private void OnSocketReceivedData(byte[] data)
        {
            Lorvafen.Protobuf.Entity entity = new Lorvafen.Protobuf.Entity();
            // The message returned by the parse replaces the blank instance, and that result is
            // what gets logged and shown.
            entity = TextUtils.GetProtobufMessage(entity, data);
            Logger.Log(entity.ToString());
            api.uiSystem.GetMenu<IMessageSenderMenu>().SetReceivedMessage(entity.ToString());
        }

        // Listen for sending message event from message sender menu
        private void OnSendMessage(SendMessageEvent e)
        {
            // Each send carries EngineID 10 and the current scenario id, cast to int for SimID.
            Lorvafen.Protobuf.Entity entity = new Lorvafen.Protobuf.Entity { EngineID = 10, SimID = (int)api.scenarioSystem.id };

            //  This methods uses ProtoBuf.  See import here:
            //  https://developers.google.com/protocol-buffers/docs/csharptutorial
            byte[] data = TextUtils.GetBytes(entity);

            // Raw serialized bytes are sent, and a receiver running this code parses them back
            // into the same Entity type.
            m_socket.Send(data);
        }

        private void OnConnectClient(ConnectClientEvent e)
        {
            m_socket.Connect(e.ip, e.port);
            ShowMessageSenderMenu(true);
        }

        private void OnStartHost(StartHostEvent e)
        {
            // Host and server behave the same: both listen on the local address with the event's
            // port and show the sender menu.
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
            // The menu stays hidden until a later connect or listen event shows it again.
            ShowMessageSenderMenu(false);
        }

        private void ShowMessageSenderMenu(bool show)
        {
            api.uiSystem.GetMenu<IMessageSenderMenu>().Show(show);
        }

    }
}
