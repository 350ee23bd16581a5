// Stands in for MLAPI.Configuration.NetworkConfig: a NetworkManager's settings.
using System;
using System.Collections.Generic;

namespace MLAPI.Configuration
{
    /// <summary>
    /// The network prefabs (player objects are found among them by hash) and the payload a client sends for approval.
    /// </summary>
    [Serializable]
    public class NetworkConfig
    {
        public List<NetworkPrefab> NetworkPrefabs = new List<NetworkPrefab>();
        public byte[] ConnectionData = new byte[0];
    }
}
