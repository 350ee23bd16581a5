// Stands in for MLAPI.NetworkClient: a connected client as the server lists it.
using System;

namespace MLAPI
{
    /// <summary>
    /// A client in NetworkManager.ConnectedClientsList.
    /// </summary>
    public class NetworkClient
    {
        public ulong ClientId;

        [NonSerialized]
        internal NetworkObject m_playerObject;
    }
}
