// Stands in for MLAPI.NetworkManager: a host or server in this process, its clients, approval and spawning.
using System;
using System.Collections.Generic;
using MLAPI.Configuration;
using MLAPI.Spawning;
using MLAPI.Transports.UNET;
using UnityEngine;

namespace MLAPI
{
    /// <summary>
    /// Runs a session in this process, without a transport. StartHost and StartServer listen at once: the scene's
    /// NetworkObjects are spawned, then OnServerStarted is called. A host's own client (id ServerClientId) is connected
    /// from the start, without approval or OnClientConnectedCallback. Other clients join only through
    /// <see cref="NetworkHost.ConnectClient"/>. StartClient finds no server: in the next frame it stops and
    /// OnClientDisconnectCallback reports the local client. Stopping destroys the spawned objects that were not in the
    /// scene; it calls no callback.
    /// </summary>
    public class NetworkManager : MonoBehaviour
    {
        public delegate void ConnectionApprovedDelegate(bool createPlayerObject, ulong? playerPrefabHash, bool approved, Vector3? position, Quaternion? rotation);

        public static NetworkManager Singleton { get; private set; }

        public NetworkConfig NetworkConfig = new NetworkConfig();

        public readonly List<NetworkClient> ConnectedClientsList = new List<NetworkClient>();

        public event Action OnServerStarted;
        public event Action<ulong> OnClientConnectedCallback;
        public event Action<ulong> OnClientDisconnectCallback;
        public event Action<byte[], ulong, ConnectionApprovedDelegate> ConnectionApprovalCallback;

        private readonly Dictionary<ulong, NetworkObject> m_spawned = new Dictionary<ulong, NetworkObject>();
        private bool m_isClient;
        private int m_clientStartFrame = -1;
        private ulong m_nextClientId = 1;
        private ulong m_nextObjectId = 1;

        public bool IsServer { get; private set; }
        public bool IsHost => IsServer && m_isClient;
        public bool IsListening { get; private set; }
        public ulong LocalClientId { get; private set; }
        public ulong ServerClientId => 0;
        public float NetworkTime => Time.time;

        private void Awake()
        {
            if (Singleton == null)
            {
                Singleton = this;
            }
        }

        private void OnDestroy()
        {
            if (Singleton == this)
            {
                Singleton = null;
            }
        }

        private void Update()
        {
            // A pure client has no server to reach in this process.
            if (IsListening && !IsServer && m_clientStartFrame >= 0 && Time.frameCount > m_clientStartFrame)
            {
                // A started client never reaches a server here, unlike MLAPI, which connects
                // through its transport; one frame after StartClient this stub stops and reports
                // the local client as disconnected.
                UNetTransport transport = GetComponent<UNetTransport>();
                Debug.LogWarning(transport != null
                    ? "[Netcode] No server answered at " + transport.ConnectAddress + ":" + transport.ConnectPort
                    : "[Netcode] No server answered");
                Stop();
                OnClientDisconnectCallback?.Invoke(LocalClientId);
            }
        }

        public void StartHost()
        {
            StartServer(true);
        }

        public void StartServer()
        {
            StartServer(false);
        }

        public void StartClient()
        {
            if (!CanStart())
            {
                return;
            }
            m_isClient = true;
            IsListening = true;
            LocalClientId = ServerClientId;
            m_clientStartFrame = Time.frameCount;
        }

        public void StopHost()
        {
            Stop();
        }

        public void StopServer()
        {
            Stop();
        }

        public void StopClient()
        {
            Stop();
        }

        private bool CanStart()
        {
            if (IsListening)
            {
                Debug.LogWarning("[Netcode] Cannot start: this NetworkManager is already running");
                return false;
            }
            return true;
        }

        private void StartServer(bool withClient)
        {
            if (!CanStart())
            {
                return;
            }
            IsServer = true;
            m_isClient = withClient;
            IsListening = true;
            LocalClientId = ServerClientId;
            if (withClient)
            {
                // The host's own client is only added to the list, with no approval callback, no
                // player object and no OnClientConnectedCallback, unlike MLAPI, which can spawn a
                // player prefab for the host.
                ConnectedClientsList.Add(new NetworkClient { ClientId = ServerClientId });
            }
            foreach (NetworkObject nob in FindObjectsOfType<NetworkObject>())
            {
                if (!nob.m_spawned)
                {
                    Spawn(nob, ServerClientId, true);
                }
            }
            OnServerStarted?.Invoke();
        }

        private void Stop()
        {
            foreach (NetworkObject nob in new List<NetworkObject>(m_spawned.Values))
            {
                nob.m_spawned = false;
                if (!nob.m_sceneObject && nob != null)
                {
                    Destroy(nob.gameObject);
                }
            }
            m_spawned.Clear();
            ConnectedClientsList.Clear();
            IsServer = false;
            m_isClient = false;
            IsListening = false;
            m_clientStartFrame = -1;
        }

        internal void Spawn(NetworkObject nob, ulong ownerClientId, bool sceneObject)
        {
            // A spawn off the server or of an object that is already spawned only logs and returns
            // here, where MLAPI throws an exception.
            if (!IsServer)
            {
                Debug.LogError("[Netcode] Only the server can spawn objects");
                return;
            }
            if (nob.m_spawned)
            {
                Debug.LogWarning("[Netcode] " + nob.name + " is already spawned");
                return;
            }
            nob.m_manager = this;
            nob.m_spawned = true;
            nob.m_sceneObject = sceneObject;
            nob.NetworkObjectId = m_nextObjectId++;
            nob.OwnerClientId = ownerClientId;
            m_spawned[nob.NetworkObjectId] = nob;
            List<NetworkBehaviour> behaviours = new List<NetworkBehaviour>();
            foreach (NetworkBehaviour b in nob.GetComponentsInChildren<NetworkBehaviour>(true))
            {
                if (b.GetComponentInParent<NetworkObject>(true) == nob)
                {
                    b.Bind(nob);
                    behaviours.Add(b);
                }
            }
            foreach (NetworkBehaviour b in behaviours)
            {
                b.NetworkStart();
            }
        }

        internal void Forget(NetworkObject nob)
        {
            if (m_spawned.TryGetValue(nob.NetworkObjectId, out NetworkObject known) && ReferenceEquals(known, nob))
            {
                m_spawned.Remove(nob.NetworkObjectId);
            }
        }

        internal ulong? Join(byte[] connectionData)
        {
            if (!IsServer)
            {
                Debug.LogWarning("[Netcode] No server is listening");
                return null;
            }
            ulong clientId = m_nextClientId++;
            bool connected = false;
            ConnectionApprovedDelegate decide = (createPlayerObject, playerPrefabHash, approved, position, rotation) =>
            {
                if (!approved || !IsServer)
                {
                    Debug.Log("[Netcode] Client " + clientId + " was not approved");
                    return;
                }
                NetworkClient client = new NetworkClient { ClientId = clientId };
                ConnectedClientsList.Add(client);
                if (createPlayerObject)
                {
                    client.m_playerObject = SpawnPlayerObject(clientId, playerPrefabHash, position, rotation);
                }
                connected = true;
                OnClientConnectedCallback?.Invoke(clientId);
            };
            if (ConnectionApprovalCallback != null)
            {
                ConnectionApprovalCallback(connectionData, clientId, decide);
            }
            else
            {
                // With no approval callback subscribed, the client is approved without a player
                // object, unlike MLAPI, which by default creates one when approval is off.
                decide(false, null, true, null, null);
            }
            return connected ? clientId : null;
        }

        private NetworkObject SpawnPlayerObject(ulong clientId, ulong? prefabHash, Vector3? position, Quaternion? rotation)
        {
            foreach (NetworkPrefab p in NetworkConfig.NetworkPrefabs)
            {
                if (p != null && p.Prefab != null && prefabHash == NetworkSpawnManager.GetPrefabHashFromGenerator(p.Prefab.name))
                {
                    NetworkObject nob = Instantiate(p.Prefab, position ?? Vector3.zero, rotation ?? Quaternion.identity).GetComponent<NetworkObject>();
                    if (nob == null)
                    {
                        Debug.LogError("[Netcode] Player prefab " + p.Prefab.name + " has no NetworkObject");
                        return null;
                    }
                    Spawn(nob, clientId, false);
                    return nob;
                }
            }
            Debug.LogError("[Netcode] No network prefab has the player prefab hash " + prefabHash);
            return null;
        }

        internal void Leave(ulong clientId)
        {
            NetworkClient client = ConnectedClientsList.Find(c => c.ClientId == clientId);
            if (client == null || clientId == ServerClientId)
            {
                Debug.LogWarning("[Netcode] No remote client " + clientId + " is connected");
                return;
            }
            ConnectedClientsList.Remove(client);
            OnClientDisconnectCallback?.Invoke(clientId);
            if (client.m_playerObject != null)
            {
                Forget(client.m_playerObject);
                client.m_playerObject.m_spawned = false;
                Destroy(client.m_playerObject.gameObject);
            }
        }
    }
}
