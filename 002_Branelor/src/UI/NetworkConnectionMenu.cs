/*
 * Menu that turns the host, server and client buttons into network request events and mirrors the
 * resulting connection state. Outgoing requests are built from the IP, port, name and password
 * fields. Incoming server and client events switch the visible panel through SetState and keep one
 * listing entity per connected client in m_clientListings. AddEventListeners must run for the menu
 * to react, and it also resets the panels to the Disconnected one.
 */
using UnityEngine;
using System.Collections.Generic;
using Branelor.Events;
using Branelor.Network;

namespace Branelor.UI {
	/// <summary>
	/// Lets the user host, start a server or connect to one, and lists the connected clients.
	/// </summary>
	[AddComponentMenu("")]
	public class NetworkConnectionMenu : UnityMenu, INetworkConnectionMenu {

		public InputField m_ipField;
		public InputField m_portField;
		public InputField m_playerNameField;
		public InputField m_passwordField;
		public ButtonUGUI m_startHostButton;
		public ButtonUGUI m_startServerButton;
		public ButtonUGUI m_connectClientButton;
		public LayoutGroup m_clientList;
		public Label m_clientNameItem;
		public ImageUGUI[] m_panels;
		/// <summary>
		/// Maps each client ID to the listing entity created under m_clientList, so a client that
		/// connects again updates its row instead of adding a second one.
		/// </summary>
		private Dictionary<ulong, Entity> m_clientListings = new Dictionary<ulong, Entity>();

		public override void Init()
		{
			base.Init();
			m_playerNameField.text = DeviceUtils.GetUserName();
			m_passwordField.text = "";
		}

		protected override void Shutdown()
		{
			base.Shutdown();
			// With an empty array, the loop in SetState runs zero times, so later state changes
			// show no panel.
			m_panels = new ImageUGUI[0];
		}

		protected override void AddEventListeners()
		{
			base.AddEventListeners();
			eventSystem.AddListener<ServerStartedEvent>(SimulationEventTypes.ServerStarted, OnServerStarted);
			eventSystem.AddListener<ServerStoppedEvent>(SimulationEventTypes.ServerStopped, OnServerStopped);
			eventSystem.AddListener<ClientConnectedEvent>(SimulationEventTypes.ClientConnected, OnClientConnected);
			eventSystem.AddListener<ClientDisconnectedEvent>(SimulationEventTypes.ClientDisconnected, OnClientDisconnected);
			eventSystem.AddListener<StartServerEvent>(SimulationEventTypes.StartServer, OnStartServer, -50);
			eventSystem.AddListener<StartHostEvent>(SimulationEventTypes.StartHost, OnStartHost, -50);
			eventSystem.AddListener<ConnectClientEvent>(SimulationEventTypes.ConnectClient, OnConnectClient);
			SetState(NetworkConnectionState.Disconnected);
		}

		private void OnServerStarted(ServerStartedEvent e)
		{
			SetState(NetworkConnectionState.Connected);
		}

		private void OnServerStopped(ServerStoppedEvent e)
		{
			SetState(NetworkConnectionState.Disconnected);
			ClearConnectedClientListings();
		}

		private void OnClientConnected(ClientConnectedEvent e)
		{
			// Only the local client's connection changes the panel, while every client, local or
			// not, gets a listing.
			if (e.isLocalClient) {
				SetState(NetworkConnectionState.Connected);
			}
			AddConnectedClientListing(e.client);
		}

		private void OnClientDisconnected(ClientDisconnectedEvent e)
		{
			// Losing the local connection drops all listings at once, whereas a remote client
			// removes only its own row.
			if (e.isLocalClient) {
				SetState(NetworkConnectionState.Disconnected);
				ClearConnectedClientListings();
			} else {
				RemoveConnectedClientListing(e.client);
			}
		}

		private void OnStartServer(StartServerEvent e)
		{
			SetState(NetworkConnectionState.Connecting);
		}

		private void OnStartHost(StartHostEvent e)
		{
			SetState(NetworkConnectionState.Connecting);
		}

		private void OnConnectClient(ConnectClientEvent e)
		{
			SetState(NetworkConnectionState.Connecting);
		}

		/// <summary>
		/// Panel i is shown only when i equals the state's integer value and the rest are hidden,
		/// so m_panels must be ordered like NetworkConnectionState; a value past the end of the
		/// array hides them all.
		/// </summary>
		public void SetState(NetworkConnectionState state)
		{
			for (int i = 0; i < m_panels.Length; i++) {
				m_panels[i].Show(i == (int)state);
			}
		}

		private void AddConnectedClientListing(NetworkClient client)
		{
			// A new ID clones the scene object named like m_clientNameItem into the list; a known
			// ID only rewrites its label text.
			if (!m_clientListings.ContainsKey(client.ID)) {
				var item = AddToLayoutFromScene(m_clientList, m_clientNameItem.name);
				var text = compSystem.GetComponent<Label>(item);
				text.text = CreateClientTextEntry(client.displayName, client.ID);
				m_clientListings.Add(client.ID, item);
			} else {
				compSystem.GetComponent<Label>(m_clientListings[client.ID]).text = CreateClientTextEntry(client.displayName, client.ID);
			}
		}

		private string CreateClientTextEntry(string displayName, ulong clientID)
		{
			// A null or empty display name falls back to "Client", so name "" with ID 7 gives
			// "Client - 7".
			return string.Format("{0} - {1}", (string.IsNullOrEmpty(displayName) ? "Client" : displayName), clientID);
		}

		private void RemoveConnectedClientListing(NetworkClient client)
		{
			// Unknown IDs are ignored, so a repeated disconnect event for the same client does
			// nothing.
			if (m_clientListings.ContainsKey(client.ID)) {
				// remove client go
				api.entitySystem.Destroy(m_clientListings[client.ID]);
				m_clientListings.Remove(client.ID);
			}
		}

		private void ClearConnectedClientListings()
		{
			foreach (KeyValuePair<ulong, Entity> item in m_clientListings) {
				api.entitySystem.Destroy(item.Value);
			}
			m_clientListings.Clear();
		}

		public void SetConnectionInfo(string ip, int port)
		{
			m_ipField.text = ip;
			m_portField.text = port.ToString();
		}

		public void OnStartHost()
		{
			// Dispatching this also reaches the menu's own StartHost listener, which switches the
			// panels to Connecting; the player name serves as both server and client name.
			eventSystem.DispatchEvent(SimulationEventTypes.StartHost, new StartHostEvent() {
				serverName = m_playerNameField.text,
				clientName = m_playerNameField.text,
				password = m_passwordField.text,
				port = ParseUtils.ToInt(m_portField.text),
			});
		}

		public void OnStartServer()
		{
			eventSystem.DispatchEvent(SimulationEventTypes.StartServer, new StartServerEvent() {
				serverName = m_playerNameField.text,
				clientName = m_playerNameField.text,
				password = m_passwordField.text,
				port = ParseUtils.ToInt(m_portField.text),
			});
		}

		public void OnStartClient()
		{
			eventSystem.DispatchEvent(SimulationEventTypes.ConnectClient, new ConnectClientEvent() {
				ip = m_ipField.text,
				port = ParseUtils.ToInt(m_portField.text),
				clientName = m_playerNameField.text,
				password = m_passwordField.text,
			});
		}

		public void OnDisconnect()
		{
			// The panel switches to Disconnected before the event is dispatched, without waiting
			// for a stop or disconnect event.
			SetState(NetworkConnectionState.Disconnected);
			eventSystem.DispatchEvent(SimulationEventTypes.Disconnect, new DisconnectEvent());
		}

		public void OnSetPlayerName(string playerName)
		{
		}

		public void OnSetRoomPassword(string password)
		{
		}

		public void OnSetIP(string ip) {
		}

		public void OnEditIP(string ip) {
		}

		public void OnSetPort(string port) {
		}

		public void OnEditPort(string port) {
		}

	}
} // Branelor.UI
