// Stands in for MLAPI.Configuration.NetworkPrefab: an entry of the network prefab list.
using System;
using UnityEngine;

namespace MLAPI.Configuration
{
    /// <summary>
    /// A prefab that can be spawned over the network.
    /// </summary>
    [Serializable]
    public class NetworkPrefab
    {
        public GameObject Prefab;
    }
}
