/*
 * Adapts the MLAPI NetworkManager and its UNET transport to the simulation's INetworkSystem. Init
 * locates or creates the manager, subscribes to its server-start, connect, disconnect and approval
 * callbacks, and listens for simulation events that start a host, server or client, create network
 * entities or disconnect. The class keeps its own connection state, a room with name, password and
 * player count used to approve joins, a server-side map from client IDs to names, and a map from
 * network IDs to entities that NetworkIDCreated events fill and Disconnect clears. Most gameplay
 * methods follow one split: a server or host acts locally and broadcasts through the
 * server-to-client RPC component, while a client forwards a request through the client-to-server
 * RPC component. Init must run before anything that touches the transport or the manager.
 */
using System.Collections.Generic;
using System.IO;
using MLAPI;
using MLAPI.Configuration;
using MLAPI.Spawning;
using MLAPI.Transports.UNET;
using UnityEngine;

namespace Branelor.Network.MLAPI
{
    public class MLAPINetworkSystem : UnityBaseSystem, INetworkSystem
    {
        /// <summary>
        /// Fetched from the manager's GameObject in Init; the port and address members below
        /// dereference it, so they only work after Init.
        /// </summary>
        private global::MLAPI.Transports.UNET.UNetTransport m_transport;
        /// <summary>
        /// Resource name of the entity OnServerStarted creates for the server itself.
        /// </summary>
        public const string DefaultServerObjectName = "ServerNetworkEntity";
        /// <summary>
        /// Hashed in ConnectionApprovalMLAPI to pick the player prefab MLAPI creates for each
        /// approved client.
        /// </summary>
        public const string DefaultClientObjectName = "ClientNetworkEntity";

        /// <summary>
        /// May come from the constructor, SetNetworkManager or Unity serialization; if it is still
        /// null at Init, Init searches the scene and then creates one from a resource.
        /// </summary>
        [SerializeField]
        private global::MLAPI.NetworkManager m_networkManager;

        private global::MLAPI.NetworkManager nm => m_networkManager;

        /// <summary>
        /// Exists only between a local connect or server start and the matching disconnect or stop,
        /// and only when the constructor flag enabled it.
        /// </summary>
        private NetworkLogger m_networkLogger;

        /// <summary>
        /// Found among the manager's children in Init, inactive ones included; every client-side
        /// branch below sends through it.
        /// </summary>
        public ClientToServerRpcs m_clientToServer;

        /// <summary>
        /// Target of every server- or host-side broadcast below; OnClientDisconnectMLAPI is the
        /// only caller that checks it for null first.
        /// </summary>
        public ServerToClientRpcs m_serverToClient;

        /// <summary>
        /// Backing store that GetVariable reads from.
        /// </summary>
        private PrimitiveEntityVariableCache m_syncVars = new PrimitiveEntityVariableCache();

        /// <summary>
        /// Room settings used to approve joins: SetupRoom fills name and password, the connect and
        /// disconnect callbacks adjust numPlayers, and the maxPlayers property reads and writes its
        /// limit.
        /// </summary>
        private NetworkRoom m_serverRoom = new NetworkRoom("", "", 0, 32);

        /// <summary>
        /// Filled by NetworkIDCreated events, trimmed by EntityDestroyed and emptied by Disconnect;
        /// lookups from entity to ID scan it linearly.
        /// </summary>
        private Dictionary<ulong, Entity> m_networkIDToEntityMap = new Dictionary<ulong, Entity>();

        /// <summary>
        /// Resolved through the system accessor on every access rather than cached; waSystem below
        /// works the same way.
        /// </summary>
        private Combat.IEquipmentSystem equipmentSystem =>
            api.systemAccessor.GetSystem<Combat.IEquipmentSystem>();

        private Combat.IWeaponActionSystem waSystem =>
            api.systemAccessor.GetSystem<Combat.IWeaponActionSystem>();

        /// <summary>
        /// Moves to Connecting in the Start and Connect methods, to Connected in OnServerStarted or
        /// when the local client connects, to Disconnecting in Disconnect, and back to Disconnected
        /// when the server stops or the local client disconnects. Create refuses to run unless it
        /// is Connected.
        /// </summary>
        private NetworkConnectionState m_connectionState = NetworkConnectionState.Disconnected;

        /// <summary>
        /// Server-side names keyed by client ID, written on approval and on server start; a pure
        /// client answers name lookups from myClientName instead.
        /// </summary>
        private Dictionary<ulong, string> m_clientNames = new Dictionary<ulong, string>();
        private string myClientName;

        private bool m_useNetworkEventLogger;

        public int maxPlayers
        {
            get { return m_serverRoom.maxPlayers; }
            set { m_serverRoom.maxPlayers = value; }
        }

        /// <summary>
        /// Reads and writes the UNET transport directly, so the value set here is the port that a
        /// following host or server start listens on.
        /// </summary>
        public int serverListenPort
        {
            get { return m_transport.ServerListenPort; }
            set { m_transport.ServerListenPort = value; }
        }

        public int GetServerListenPort()
        {
            return m_transport.ServerListenPort;
        }

        public void SetServerListenPort(int port)
        {
            m_transport.ServerListenPort = port;
        }
        /// <summary>
        /// Only stores its arguments; the manager may still be null here, which Init handles.
        /// </summary>
        public MLAPINetworkSystem(global::MLAPI.NetworkManager networkManager, bool useNetworkEventLogger)
        {
            m_networkManager = networkManager;
            m_useNetworkEventLogger = useNetworkEventLogger;
        }

        /// <summary>
        /// Must be set before calling Simulation.Init
        /// </summary>
        public void SetNetworkManager(global::MLAPI.NetworkManager networkManager)
        {
            m_networkManager = networkManager;
        }

        private void CreateNetworkLogger()
        {
            // When the logger flag is off, this does nothing and no logger is registered.
            if (!m_useNetworkEventLogger)
                return;

            // An existing logger is removed from the log system before a new one is added, so at
            // most one is registered.
            if (m_networkLogger != null)
            {
                DestroyNetworkLogger();
            }

            m_networkLogger = new NetworkLogger();
            api.logSystem.Add(m_networkLogger);
        }

        private void DestroyNetworkLogger()
        {
            api.logSystem.Remove(m_networkLogger);
            m_networkLogger = null;
        }

        /// <summary>
        /// Passes MLAPI's network time straight through.
        /// </summary>
        public float GetNetworkTime()
        {
            return nm.NetworkTime;
        }

        public override void Init()
        {
            base.Init();

            // Fallback chain: an already assigned manager wins, then any manager found in the
            // scene, then one created from the MLAPI_NetworkManager resource and read back through
            // NetworkManager.Singleton.
            if (m_networkManager == null)
            {
                m_networkManager = GameObjectUtils.FindObjectOfType<global::MLAPI.NetworkManager>();
                if (m_networkManager == null)
                {
                    gameObjectSystem.CreateFromResource("MLAPI_NetworkManager");
                    m_networkManager = global::MLAPI.NetworkManager.Singleton;
                }
            }

            // The transport must sit on the same GameObject as the manager; all later port and
            // address access goes through this reference.
            m_transport = nm.GetComponent<global::MLAPI.Transports.UNET.UNetTransport>();

            // Log an error if network prefabs don't exist the cache
            foreach(NetworkPrefab networkPrefab in nm.NetworkConfig.NetworkPrefabs)
            {
                // Empty slots in the prefab list are skipped so the name check does not
                // dereference them.
                if (networkPrefab == null)
                    continue;

                // CreateNetworkEntity creates entities by resource path, so a network prefab whose
                // name is missing from the resource loader's entity resources is reported here,
                // while Init carries on.
                if (ArrayUtils.Find(api.systemAccessor.GetSystem<UnityResourceLoaderSystem>().GetAvailableEntityResources(), s => s == networkPrefab.Prefab.name) == null)
                {
                    Logger.LogErrorFormat("Network prefab {0} doesn't exist in the gameobject cache", networkPrefab.Prefab.name);
                }
            }

            // Subscribing during Init puts the server-start, connect, disconnect and approval
            // handlers in place before any Start or Connect call can make MLAPI raise them.
            nm.OnServerStarted += OnServerStarted;
            nm.OnClientConnectedCallback += OnClientConnectedMLAPI;
            nm.OnClientDisconnectCallback += OnClientDisconnectMLAPI;
            nm.ConnectionApprovalCallback += ConnectionApprovalMLAPI;

            // The true argument includes inactive children, so the RPC component is found even
            // when it is disabled.
            m_clientToServer = nm.GetComponentInChildren<ClientToServerRpcs>(true);

            // These listeners let other systems drive networking purely through simulation events
            // instead of calling this class directly.
            api.eventSystem.AddListener<Events.StartHostEvent>(Events.SimulationEventTypes.StartHost, OnStartHost);
            api.eventSystem.AddListener<Events.StartServerEvent>(Events.SimulationEventTypes.StartServer, OnStartServer);
            api.eventSystem.AddListener<Events.ConnectClientEvent>(Events.SimulationEventTypes.ConnectClient, OnConnectClient);
            api.eventSystem.AddListener<Events.NetworkIDCreatedEvent>(Events.SimulationEventTypes.NetworkIDCreated, OnNetworkIDCreated);
            api.eventSystem.AddListener<Events.EntityDestroyedEvent>(Events.SimulationEventTypes.EntityDestroyed, OnEntityDestroyed);
            api.eventSystem.AddListener<Events.CreateNetworkEntityEvent>(Events.SimulationEventTypes.CreateNetworkEntity, OnCreateNetworkEntity);
            api.eventSystem.AddListener<Events.DisconnectEvent>(Events.SimulationEventTypes.Disconnect, OnDisconnect);

            InitializeSyncVariables();
        }

        public void InitializeSyncVariables()
        {
            // Inactive avatars are included, so avatars enabled later also have their sync
            // variables set up against api.
            NetworkPlayerAvatar[] playerAvatars = GameObjectUtils.FindObjectsOfType<NetworkPlayerAvatar>(true /*Include inactive*/);
            for (int i = 0; i < playerAvatars.Length; i++)
            {
                playerAvatars[i].InitializeSyncVariables(api);
            }
        }

        public string GetClientName(ulong clientID)
        {
            // IsClient is also true when nothing is running, so before connecting as well as on a
            // pure client the requested ID is ignored and the local name comes back.
            if (IsClient())
            {
                // client might not know about other client names yet
                return myClientName;
            }

            // On a server or host, an unknown ID logs an error and yields an empty name rather
            // than throwing.
            var clientName = "";
            if (m_clientNames.ContainsKey(clientID))
            {
                clientName = m_clientNames[clientID];
            }
            else
            {
                Logger.LogErrorFormat("No client found with id {0}", clientID);
            }
            return clientName;
        }

        /// <summary>
        /// Logs an error to the console if the network ID doesn't exist
        /// </summary>
        /// <returns>the entity or Entity.Null if doesn't exist</returns>
        public Entity GetEntityFromNetworkID(ulong networkID)
        {
            var entity = Entity.Null;
            if (m_networkIDToEntityMap.ContainsKey(networkID))
            {
                entity = m_networkIDToEntityMap[networkID];
            }
            else
            {
                Logger.LogErrorFormat("Failed to find entity associated with network ID {0}", networkID);
            }
            return entity;
        }

        public ulong GetNetworkIDFromEntity(Entity entity)
        {
            // A linear scan, because the map is keyed by network ID; ulong.MaxValue is the
            // not-found sentinel that SetHighlight tests for.
            foreach (var kv in m_networkIDToEntityMap)
            {
                if (kv.Value == entity)
                {
                    return kv.Key;
                }
            }
            Logger.LogErrorFormat("{0} doesn't have a network ID", GetEntityName(entity));
            return ulong.MaxValue;
        }

        public bool IsNetworkEntity(Entity entity)
        {
            // Also a linear scan, through ContainsValue.
            return m_networkIDToEntityMap.ContainsValue(entity);
        }

        public bool IsMine(Entity entity)
        {
            // The && short-circuits, so a non-network entity is never counted as mine, even though
            // GetOwner would report ulong.MaxValue for it.
            return IsNetworkEntity(entity) &&
                GetLocalClientID() == GetOwner(entity);
        }

        public ulong GetOwner(Entity entity)
        {
            ulong owner = ulong.MaxValue; // use max vs. 0 or 1 b/c 0/1 is a valid ID
            if (IsNetworkEntity(entity))
            {
                // The owner comes from the entity's NetworkObject component, not from the map.
                owner = compSystem.GetComponent<NetworkObject>(entity).OwnerClientId;
            }
            return owner;
        }

        private void OnNetworkIDCreated(Events.NetworkIDCreatedEvent e)
        {
            // A duplicate network ID is overwritten with the newer entity and logged, so the map
            // keeps one entity per ID.
            if (!m_networkIDToEntityMap.ContainsKey(e.networkID))
            {
                m_networkIDToEntityMap.Add(e.networkID, e.entity);
            }
            else
            {
                m_networkIDToEntityMap[e.networkID] = e.entity;
                Logger.LogErrorFormat("networkIDEntityMap already contains network ID {0}", e.networkID);
            }
        }

        private void OnEntityDestroyed(Events.EntityDestroyedEvent e)
        {
            // Entities without a NetworkObject leave the map untouched; for the rest,
            // Dictionary.Remove returns false rather than throwing when that NetworkObjectId was
            // never recorded.
            var nob = compSystem.GetComponent<NetworkObject>(e.entity);
            if (nob != null)
            {
                m_networkIDToEntityMap.Remove(nob.NetworkObjectId);
            }
        }

        private NetworkConnectionData ParseConnectionData(byte[] connectionData)
        {
            var data = NetworkConnectionData.Null;
            string json = TextUtils.GetStringUtf8(connectionData);
            // A null or empty decoded string yields NetworkConnectionData.Null without attempting
            // to parse; otherwise the bytes are taken as the UTF-8 JSON written by ConnectClient.
            if (!string.IsNullOrEmpty(json))
            {
                data = JsonUtils.JsonDeserialize<NetworkConnectionData>(json);
            }
            return data;
        }

        /// <summary>
        /// Runs on the server for each join request, with the bytes the joining client put into its
        /// connection data; MLAPI acts on whatever is passed to callback.
        /// </summary>
        private void ConnectionApprovalMLAPI(byte[] connectionData, ulong clientID, NetworkManager.ConnectionApprovedDelegate callback)
        {
            Logger.LogWarning("ConnectionApprovalCallback " + clientID);

            NetworkConnectionData data = ParseConnectionData(connectionData);

            bool connectionApproved = true;

            // The password is checked only when the room has one, and the room-full test runs only
            // when the password passes. Example: with numPlayers 4 and maxPlayers 4, 4 >= 4, so
            // the join is rejected.
            if (!string.IsNullOrEmpty(m_serverRoom.password) && string.Compare(m_serverRoom.password, data.password) != 0)
            {
                connectionApproved = false;
            }
            else if (m_serverRoom.numPlayers >= m_serverRoom.maxPlayers)
            {
                connectionApproved = false;
            }

            // The Server may be spawned again. But other client OnClientConnectCallback stays valid
            // Should manage by own network system state
            if (connectionApproved)
            {
                // Only approved joins record a name, and a reused client ID has its stale entry
                // overwritten.
                if (m_clientNames.ContainsKey(clientID))
                {
                    m_clientNames[clientID] = data.clientName;
                }
                else
                {
                    m_clientNames.Add(clientID, data.clientName);
                }
            }

            // Hashing DefaultClientObjectName selects the player prefab MLAPI spawns for this
            // client.
            ulong? prefabHash = NetworkSpawnManager.GetPrefabHashFromGenerator(DefaultClientObjectName);

            if (!connectionApproved)
            {
                Logger.LogError("Connection not approved");
            }

            // write mlapi api callback for new client approval
            // callback true enables NetworkManager.StartClient. can set to false to reject connection request
            callback(true, prefabHash, connectionApproved, null, null);
        }

        private void OnClientConnectedMLAPI(ulong clientID)
        {
            // Counted for every client MLAPI reports as connected, local or remote.
            m_serverRoom.numPlayers++;

            // Only the local client's own connect moves this side to Connected and starts its
            // logger; remote connects seen on a server leave the state alone.
            if (nm.LocalClientId == clientID)
            {
                m_connectionState = NetworkConnectionState.Connected;
                CreateNetworkLogger();
            }

            Logger.LogFormat("Client Connected: {0}", clientID);

            Events.ClientConnectedEvent e;
            // On a pure client, GetClientName returns the local name for any ID, so this
            // displayName is the local client's own name.
            e.client = new Network.NetworkClient { ID = clientID, displayName = GetClientName(clientID) };
            e.isLocalClient = nm.LocalClientId == clientID;

            DispatchEvent(Events.SimulationEventTypes.ClientConnected, e);

            // Only the server or host tells all clients about the newcomer and sends the newcomer
            // the full client list, the host's own client included.
            if (IsServerOrHost())
            {
                m_serverToClient.ClientConnectedClientRpc((NetworkClient)new Network.NetworkClient { ID = clientID, displayName = GetClientName(clientID) });
                m_serverToClient.SendClientListClientRpc(clientID, GetClients(true));
            }
        }

        private NetworkClient[] GetClients(bool includeLocalClient)
        {
            // The array always has one slot per connected client; when includeLocalClient is
            // false, the local client's slot keeps its default value instead of being removed, so
            // indices still match ConnectedClientsList.
            var clients = new NetworkClient[nm.ConnectedClientsList.Count];
            for(int i = 0; i < nm.ConnectedClientsList.Count; ++i)
            {
                ulong id = nm.ConnectedClientsList[i].ClientId;
                if (includeLocalClient || GetLocalClientID() != id)
                {
                    clients[i] = new NetworkClient
                    {
                        data = new Network.NetworkClient
                        {
                            ID = id,
                            displayName = GetClientName(id)
                        }
                    };
                }
            }
            return clients;
        }

        private void OnClientDisconnectMLAPI(ulong clientID)
        {
            // Mirrors the increment in OnClientConnectedMLAPI.
            m_serverRoom.numPlayers--;

            // Only the local client's own disconnect resets the state and drops the logger.
            if (nm.LocalClientId == clientID)
            {
                m_connectionState = NetworkConnectionState.Disconnected;
                DestroyNetworkLogger();
            }

            Logger.LogFormat("Client Disconnected: {0}", clientID);

            Events.ClientDisconnectedEvent e;
            e.client = new Network.NetworkClient { ID = clientID };
            e.isLocalClient = nm.LocalClientId == clientID;

            DispatchEvent(Events.SimulationEventTypes.ClientDisconnected, e);

            // Remaining clients are told only when the server-to-client component has been set.
            if (m_serverToClient != null)
            {
                m_serverToClient.ClientDisconnectedClientRpc(new NetworkClient { data = new Network.NetworkClient { ID = clientID } });
            }
        }

        private void OnServerStarted()
        {
            CreateNetworkLogger();

            Logger.Log("Server Started");

            DispatchEvent(Events.SimulationEventTypes.ServerStarted, new Events.ServerStartedEvent());

            // Set before the server entity is created below, because Create refuses to run unless
            // the state is Connected.
            m_connectionState = NetworkConnectionState.Connected;

            // The server's client ID is named after the room, so later name lookups for that ID
            // find a name instead of logging an error.
            if (m_clientNames.ContainsKey(GetServerClientID()))
            {
                m_clientNames[GetServerClientID()] = m_serverRoom.name;
            }
            else
            {
                m_clientNames.Add(GetServerClientID(), m_serverRoom.name);
            }

            // Spawn the server entity so others can do stuff behind the scenes
            Create(DefaultServerObjectName, Branelor.Vector3.zero, Branelor.Quaternion.identity);

            // Servers AND Host can dispatch client connected events because
            // their client is created when the server launches, so that
            // data can be associated with it.
            // The server client ID can't be dynamic like a network client because
            // we have to be able to access the EntityStates.
            if (IsHost())
            {
                // The host counts itself and raises ClientConnected locally for the server client
                // ID, marked as the local client and named after the room.
                m_serverRoom.numPlayers++;
                DispatchEvent(Events.SimulationEventTypes.ClientConnected, new Events.ClientConnectedEvent
                {
                    client = new Network.NetworkClient
                    {
                        ID = GetServerClientID(),
                        displayName = m_serverRoom.name
                    },
                    isLocalClient = true
                });
            }
        }

        /// <summary>
        /// Called from Disconnect after a host or server stops; it resets the player count to zero
        /// along with the state.
        /// </summary>
        private void OnServerStopped()
        {
            DestroyNetworkLogger();

            Logger.Log("Server Stopped");

            DispatchEvent(Events.SimulationEventTypes.ServerStopped, new Events.ServerStoppedEvent());

            m_connectionState = NetworkConnectionState.Disconnected;
            m_serverRoom.numPlayers = 0;
        }

        private void OnStartHost(Events.StartHostEvent e)
        {
            // Room name and password are stored before starting, so the approval callback already
            // sees them when clients join.
            SetupRoom(e.serverName, e.password);
            StartHost(e.port);
        }

        private void OnStartServer(Events.StartServerEvent e)
        {
            SetupRoom(e.serverName, e.password);
            StartServer(e.port);
        }

        private void OnConnectClient(Events.ConnectClientEvent e)
        {
            ConnectClient(e.ip, e.port, e.clientName, e.password);
        }

        private void SetupRoom(string name, string password)
        {
            m_serverRoom.name = name;
            m_serverRoom.password = password;
        }

        public NetworkClient GetLocalPlayer()
        {
            // Builds a new client record with an empty display name; the name maps are not
            // consulted.
            return (NetworkClient)new Network.NetworkClient() { ID = nm.LocalClientId, displayName = "" };
        }

        public ulong GetLocalClientID()
        {
            return nm.LocalClientId;
        }

        public ulong GetServerClientID()
        {
            return nm.ServerClientId;
        }

        /// <summary>
        /// Entity path must be in the resource cache
        /// because that's how the network system finds all available network items
        /// </summary>
        public void Create(string entityPath, Branelor.Vector3 position, Branelor.Quaternion rotation)
        {
            // The Create overloads all funnel into the five-argument form: a missing team becomes
            // Combat.Team.Null and a missing owner becomes the local client ID.
            Create(entityPath, position, rotation, Combat.Team.Null); // by default falls on "my team"
        }

        /// <summary>
        /// Entity path must be in the resource cache
        /// because that's how the network system finds all available network items
        /// </summary>
        public void Create(string entityPath, Branelor.Vector3 position, Branelor.Quaternion rotation, ulong ownerID)
        {
            Create(entityPath, position, rotation, Combat.Team.Null, ownerID); // by default falls on "my team"
        }

        /// <summary>
        /// Entity path must be in the resource cache
        /// because that's how the network system finds all available network items
        /// </summary>
        public void Create(string entityPath, Branelor.Vector3 position, Branelor.Quaternion rotation, Combat.Team team)
        {
            Create(entityPath, position, rotation, team, GetLocalClientID());
        }

        /// <summary>
        /// Entity path must be in the resource cache
        /// because that's how the network system finds all available network items
        /// </summary>
        public void Create(string entityPath,
            Branelor.Vector3 position,
            Branelor.Quaternion rotation,
            Combat.Team team,
            ulong ownerID)
        {
            // The owner's display name is looked up at this point, so on a server an unknown owner
            // ID logs an error and is given an empty name.
            Create(new Events.CreateNetworkEntityEvent()
            {
                networkEntityPath = entityPath,
                position = position,
                rotation = rotation,
                owner = new Network.NetworkClient
                {
                    ID = ownerID,
                    displayName = GetClientName(ownerID)
                },
                team = team
            });
        }

        /// <summary>
        /// Prefab name MUST match from resources. Event will be dispatched and caught for creation.
        /// </summary>
        public void Create(Events.CreateNetworkEntityEvent e)
        {
            // Creation is turned into an event rather than done directly, so every listener on
            // CreateNetworkEntity sees the request. OnCreateNetworkEntity is the listener that
            // then performs the spawn.
            if (GetConnectionState() != NetworkConnectionState.Connected)
            {
                Logger.LogError("Failed to create network entity because you're disconnected. Connect to the server and try again");
                return;
            }

            DispatchEvent(Events.SimulationEventTypes.CreateNetworkEntity, e);
        }

        private void OnCreateNetworkEntity(Events.CreateNetworkEntityEvent e)
        {
            CreateNetworkEntity(e);
        }

        private void OnDisconnect(Events.DisconnectEvent e)
        {
            Disconnect();
        }

        /// <summary>
        /// Prefab name MUST match from resources. A message will have to be sent to actually create
        /// the network entity on the server.
        /// </summary>
        private (Entity, NetworkObject) CreateNetworkEntity(Events.CreateNetworkEntityEvent e)
        {
            // Checked again because the CreateNetworkEntity event can reach this handler without
            // passing through Create's check.
            if (GetConnectionState() != NetworkConnectionState.Connected)
            {
                Logger.LogError("Failed to create network entity because you're disconnected. Connect to the server and try again");
                return (Entity.Null, null);
            }

            var entity = Entity.Null;
            NetworkObject nob = null;

            // Both host and server take this branch, since only a pure client reports Client.
            if (GetConnectionEndPoint() != NetworkConnectionEndPoint.Client)
            {
                // The entity is created from the resource path first; a prefab without a
                // NetworkObject is created but never spawned, and the pair is returned with a null
                // NetworkObject.
                entity = gameObjectSystem.Create(EntityCreationMethod.Resource, e.networkEntityPath, e.position, e.rotation);
                nob = compSystem.GetComponent<NetworkObject>(entity);

                if (nob != null)
                {
                    NetworkPlayerAvatar player = compSystem.GetComponent<NetworkPlayerAvatar>(entity);
                    if (player != null)
                    {
                        // Spawn data goes to a player avatar before the object is spawned.
                        player.SetSpawnData(e);
                    }

                    // Only a dedicated server creating for its own client ID uses plain Spawn;
                    // every other case goes through SpawnWithOwnership. Example: a host creating
                    // with owner equal to the server client ID still calls SpawnWithOwnership with
                    // that ID.
                    if (IsServer() && e.owner.ID == GetServerClientID())
                    {
                        nob.Spawn();
                    }
                    else
                    {
                        nob.SpawnWithOwnership(e.owner.ID);
                    }
                }
            }
            else
            {
                // A client does not spawn itself; it forwards the whole event to the server and
                // returns Entity.Null with a null NetworkObject.
                m_clientToServer.Spawn(e);
            }

            return (entity, nob);
        }

        public NetworkConnectionEndPoint GetConnectionEndPoint()
        {
            // Host is tested before server because MLAPI also reports IsServer on a host;
            // everything else, including not running at all, counts as Client.
            if (nm.IsHost)
                return NetworkConnectionEndPoint.Host;

            if (nm.IsServer)
                return NetworkConnectionEndPoint.Server;

            return NetworkConnectionEndPoint.Client;
        }

        public NetworkConnectionState GetConnectionState()
        {
            return m_connectionState;
        }

        public bool IsClient()
        {
            return GetConnectionEndPoint() == NetworkConnectionEndPoint.Client;
        }

        public bool IsHost()
        {
            return GetConnectionEndPoint() == NetworkConnectionEndPoint.Host;
        }

        public bool IsServer()
        {
            return GetConnectionEndPoint() == NetworkConnectionEndPoint.Server;
        }

        public bool IsServerOrHost()
        {
            return IsServer() || IsHost();
        }

        public override void Shutdown()
        {
            // Disconnect returns early when already disconnected, and DestroyNetworkLogger
            // afterwards drops any logger still registered.
            base.Shutdown();
            Disconnect();
            DestroyNetworkLogger();
        }

        public void StartHost()
        {
            StartHost(serverListenPort);
        }

        public void StartHost(int port)
        {
            // The port is written to the transport before MLAPI starts, so the listener binds to
            // it; the state stays Connecting until OnServerStarted runs.
            serverListenPort = port;

            m_connectionState = NetworkConnectionState.Connecting;

            nm.StartHost();
        }

        public void StartServer()
        {
            StartServer(serverListenPort);
        }

        public void StartServer(int port)
        {
            // Same order as StartHost: the port goes to the transport first, then the state
            // becomes Connecting until OnServerStarted.
            serverListenPort = port;

            m_connectionState = NetworkConnectionState.Connecting;

            nm.StartServer();
        }

        public void ConnectClient()
        {
            // Reuses the address and port the transport already holds, with an empty name and
            // password.
            ConnectClient(m_transport.ConnectAddress, m_transport.ConnectPort, "", "");
        }

        public void ConnectClient(string ip, int port, string clientName, string password)
        {
            // Kept for GetClientName, which answers from it on a pure client.
            myClientName = clientName;

            m_transport.ConnectAddress = ip;
            m_transport.ConnectPort = port;

            NetworkConnectionData data = new NetworkConnectionData()
            {
                clientName = clientName,
                password = password
            };
            // Serialized as UTF-8 JSON into the connection data MLAPI sends with the join request;
            // ConnectionApprovalMLAPI reads it back through ParseConnectionData.
            nm.NetworkConfig.ConnectionData = TextUtils.GetBytesUtf8(JsonUtils.JsonSerialize(data));

            // Stays Connecting until OnClientConnectedMLAPI sees the local client ID.
            m_connectionState = NetworkConnectionState.Connecting;

            nm.StartClient();
        }

        public void Disconnect()
        {
            // Repeated or re-entrant calls return early, so stopping is attempted once per
            // session.
            if (m_connectionState == NetworkConnectionState.Disconnected ||
                m_connectionState == NetworkConnectionState.Disconnecting)
                return;

            m_connectionState = NetworkConnectionState.Disconnecting;

            switch (GetConnectionEndPoint())
            {
                case NetworkConnectionEndPoint.Client:
                    // A pure client drops its logger here, because the server-stop path that would
                    // otherwise do it does not run for a client.
                    DestroyNetworkLogger();
                    nm.StopClient();
                    break;

                case NetworkConnectionEndPoint.Host:
                    nm.StopHost();
                    // After stopping, OnServerStopped sets the state to Disconnected and the
                    // player count to zero.
                    OnServerStopped();
                    break;

                case NetworkConnectionEndPoint.Server:
                    nm.StopServer();
                    OnServerStopped();
                    break;

                default:
                    Logger.LogErrorFormat("Failed to handle connection mode {0}", GetConnectionEndPoint());
                    break;
            }

            // Both maps are emptied whichever endpoint was running, so IDs and names from one
            // session do not carry over to the next.
            m_networkIDToEntityMap.Clear();
            m_clientNames.Clear();
        }

        public void FireWeapon(Network.NetworkAttack attack)
        {
            var equipSys = api.systemAccessor.GetSystem<Branelor.Combat.IEquipmentSystem>();
            // Converts the wire form back to a Combat.Attack with the help of this system and the
            // equipment system, then takes the same server or client path as the overload below.
            FireWeapon(NetworkUtils.NetworkAttackToAttack(attack, this, equipSys));
        }

        public void FireWeapon(Combat.Attack attack)
        {
            var equipSys = api.systemAccessor.GetSystem<Branelor.Combat.IEquipmentSystem>();
            // Only a server or host resolves the attack and broadcasts the converted result; a
            // client just converts the attack and sends it to the server.
            if (IsServerOrHost())
            {
                var result = api.systemAccessor.GetSystem<Combat.ICombatResolutionSystem>().ResolveWeaponFire(attack);
                NetworkAttackResult res;
                res.data = NetworkUtils.AttackResultToNetworkAttackResult(result, this, equipSys);
                m_serverToClient.ReceiveAttackResultClientRpc(res);
            }
            else
            {
                NetworkAttack netAttack;
                netAttack.data = NetworkUtils.AttackToNetworkAttack(attack, this, equipSys);
                m_clientToServer.FiredWeaponServerRpc(netAttack);
            }
        }

        private bool GetOwnerSlotAndNetworkID(Entity item,
            out Entity owner,
            out int itemSlot,
            out ulong ownerNetworkID)
        {
            // The out values get defaults first, because C# requires them to be assigned before
            // the early return.
            owner = Entity.Null;
            itemSlot = 0;
            ownerNetworkID = ulong.MaxValue;

            Combat.IEquipmentSystem equipSys = api.systemAccessor.GetSystem<Combat.IEquipmentSystem>();
            if (equipSys == null)
            {
                Logger.LogError("MalfunctionWeapon failed because there is no equipment system");
                return false;
            }

            // Past the null check this always returns true; an owner with no network ID still
            // comes back with ownerNetworkID set to ulong.MaxValue by the lookup.
            owner = equipSys.GetOwner(item);
            itemSlot = equipSys.GetItemSlot(owner, item);
            ownerNetworkID = GetNetworkIDFromEntity(owner);
            return true;
        }

        public void MalfunctionEquipment(Entity item, bool isMalfunctioned, float duration)
        {
            if (!GetOwnerSlotAndNetworkID(item, out Entity owner, out int itemSlot, out ulong ownerNetworkID))
            {
                return;
            }

            // A server or host broadcasts the malfunction to clients, while a client asks the
            // server with the raw values.
            if (IsServerOrHost())
            {
                NetworkEquipmentMalfunction malfunction = new NetworkEquipmentMalfunction();
                malfunction.data.owner = ownerNetworkID;
                malfunction.data.itemSlot = itemSlot;
                malfunction.data.isMalfunctioned = isMalfunctioned;
                malfunction.data.duration = duration;
                m_serverToClient.EquipmentMalfunctionClientRpc(malfunction);
            }
            else
            {
                m_clientToServer.RequestEquipmentMalfunctionServerRpc(ownerNetworkID, itemSlot, isMalfunctioned, duration);
            }
        }

        public void SendInput(Entity networkEntity, KeyCode key)
        {
            // An entity with no network ID resolves to ulong.MaxValue, which is passed on
            // unchanged.
            var networkID = GetNetworkIDFromEntity(networkEntity);
            SendInput(networkID, key);
        }

        public void SendInput(ulong networkID, KeyCode key)
        {
            var entity = Entity.Null;

            if (IsServerOrHost())
            {
                // Only Q and E are handled; each acts on the item in equipment slot 0 of the
                // entity with this network ID and then broadcasts the toggled state.
                switch (key)
                {
                    case KeyCode.Q:
                        entity = NetworkUtils.GetItem(this, equipmentSystem, networkID, 0);
                        waSystem.ToggleUp(entity);
                        m_serverToClient.SetWeaponPointingDirectionClientRpc(networkID, 0, waSystem.IsUp(entity));
                        break;

                    case KeyCode.E:
                        // Toggle safety
                        entity = NetworkUtils.GetItem(this, equipmentSystem, networkID, 0);
                        waSystem.ToggleSafety(entity);
                        m_serverToClient.SetWeaponSafetyClientRpc(networkID, 0, waSystem.IsSafetyOn(entity));
                        break;

                    default:
                        Logger.LogWarningFormat("Unhandled network entity {0} input {1}", networkID, key);
                        break;
                }
            }
            else
            {
                // The key travels as its int value.
                m_clientToServer.SendInputRequestServerRpc(networkID, (int)key);
            }
        }

        public void ResetScene()
        {
            if (IsServerOrHost())
            {
                // The server or host raises the reset event locally before telling clients.
                api.eventSystem.DispatchEvent(Events.SimulationEventTypes.ResetScene, new Events.ResetSceneEvent());
                m_serverToClient.ResetSceneClientRpc();
            }
            else
            {
                m_clientToServer.RequestResetSceneServerRpc();
            }
        }

        public void StartScene()
        {
            if (IsServerOrHost())
            {
                // Same order as ResetScene: the local StartScene event first, then the client RPC.
                api.eventSystem.DispatchEvent(Events.SimulationEventTypes.StartScene, new Events.StartSceneEvent());
                m_serverToClient.StartSceneClientRpc();
            }
            else
            {
                m_clientToServer.RequestStartSceneServerRpc();
            }
        }

        public void SendTextMessage(string message, float duration)
        {
            if (IsServerOrHost())
            {
                m_serverToClient.SendMessageToAllClientRpc(message, duration);
            }
            else
            {
                m_clientToServer.RequestSendMessageToAllServerRpc(message, duration);
            }
        }

        public void SendTextMessage(ulong clientID, string message, float duration)
        {
            if (IsServerOrHost())
            {
                // Only the client with this ID is targeted, in contrast to the overload above that
                // messages everyone.
                m_serverToClient.SendMessageToSpecificClientRpc(clientID, message, duration);
            }
            else
            {
                m_clientToServer.RequestSendMessageToSpecificServerRpc(clientID, message, duration);
            }
        }

        public void SendTextMessage(Entity networkObject, string message, float duration)
        {
            // A non-network entity yields ulong.MaxValue as owner, which is sent on unchanged.
            ulong ownerID = GetOwner(networkObject);
            SendTextMessage(ownerID, message, duration);
        }

        public void SetHighlight(ulong clientID, bool highlight)
        {
            if (IsServerOrHost())
            {
                m_serverToClient.SetHighlightClientRpc(clientID, highlight);
            }
            else
            {
                m_clientToServer.RequestSetHighlightServerRpc(clientID, highlight);
            }
        }

        public void SetHighlight(Entity networkEntity, bool highlight)
        {
            var netID = GetNetworkIDFromEntity(networkEntity);
            // Guards against the ulong.MaxValue sentinel from GetNetworkIDFromEntity, so no RPC
            // goes out for a non-network entity.
            if (netID != ulong.MaxValue)
            {
                SetHighlight(netID, highlight);
            }
            else
            {
                Logger.LogErrorFormat("SetHightlight failed. {0} is not a network entity", GetEntityName(networkEntity));
            }
        }

        public void PlayAudio(string audioClip, Branelor.Vector3 position)
        {
            if (IsServerOrHost())
            {
                m_serverToClient.PlayAudioForAllClientRpc(audioClip, position);
            }
            else
            {
                m_clientToServer.RequestPlayAudioServerRpc(audioClip, position);
            }
        }

        public void PlayAudio(ulong clientID, string audioClip, Branelor.Vector3 position)
        {
            if (IsServerOrHost())
            {
                m_serverToClient.PlayAudioForSpecificClientRpc(clientID, audioClip, position);
            }
            else
            {
                m_clientToServer.RequestPlayAudioServerRpc(clientID, audioClip, position);
            }
        }

        public void PlayAudio(Entity networkObject, string audioClip, Branelor.Vector3 position)
        {
            // As with SendTextMessage, a non-network entity yields ulong.MaxValue as owner and it
            // is passed on unchanged.
            ulong ownerID = GetOwner(networkObject);
            PlayAudio(ownerID, audioClip, position);
        }

        public void SetTimeOfDay(int hour)
        {
            if (IsServerOrHost())
            {
                // The hour is passed through unchanged on both the server and the client path.
                m_serverToClient.SetTimeOfDayClientRpc(hour);
            }
            else
            {
                m_clientToServer.RequestSetTimeOfDayServerRpc(hour);
            }
        }

        public void SetVariable<T>(Entity networkEntity, string varName, T value)
        {
        }

        /// <summary>
        /// This is a Server ONLY method
        /// </summary>
        public void SetVariable<T>(ulong networkEntity, string varName, T value)
        {
            if (IsServerOrHost())
            {
            }
        }

        /// <summary>
        /// Variable type must be supported by cache
        /// </summary>
        public T GetVariable<T>(Entity networkEntity, string varName)
        {
            // Which types are supported depends on PrimitiveEntityVariableCache.
            return m_syncVars.Get<T>(networkEntity, varName);
        }

        public T GetVariable<T>(ulong networkEntity, string varName)
        {
            // An unknown ID logs an error, and the read then goes ahead with Entity.Null.
            return GetVariable<T>(GetEntityFromNetworkID(networkEntity), varName);
        }
    }
}
