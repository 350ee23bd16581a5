// The MLAPI stand-in's host API (MLAPI has no such class): lets a console host join remote clients to the server.
namespace MLAPI
{
    /// <summary>
    /// Remote clients for the server running in this process (no transport, no remote process). A joining client goes
    /// through ConnectionApprovalCallback with its connection payload; when approved it is added to
    /// ConnectedClientsList, its player object (the network prefab whose name hashes to the approved prefab hash) is
    /// spawned with its ownership, and OnClientConnectedCallback is called. A refused client does not connect.
    /// </summary>
    public static class NetworkHost
    {
        /// <summary>
        /// Joins a remote client to NetworkManager.Singleton's server. Returns its client id (1, 2, ...), or null when
        /// it is refused, its approval is still pending, or no server is listening.
        /// </summary>
        public static ulong? ConnectClient(byte[] connectionData)
        {
            NetworkManager nm = NetworkManager.Singleton;
            return nm != null ? nm.Join(connectionData) : null;
        }

        /// <summary>
        /// Disconnects a remote client: it leaves ConnectedClientsList, OnClientDisconnectCallback is called, then its
        /// player object is destroyed.
        /// </summary>
        public static void DisconnectClient(ulong clientId)
        {
            NetworkManager nm = NetworkManager.Singleton;
            if (nm != null)
            {
                nm.Leave(clientId);
            }
        }
    }
}
