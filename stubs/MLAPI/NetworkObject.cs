// Stands in for MLAPI.NetworkObject: the component that makes a GameObject a spawned network object.
using System;
using UnityEngine;

namespace MLAPI
{
    /// <summary>
    /// A network object. Spawning (on the server) gives it the next id and an owner, then calls NetworkStart on the
    /// NetworkBehaviours of its hierarchy that belong to it. Destroying it forgets it.
    /// </summary>
    public class NetworkObject : MonoBehaviour
    {
        [NonSerialized]
        internal NetworkManager m_manager;
        [NonSerialized]
        internal bool m_spawned;
        [NonSerialized]
        internal bool m_sceneObject;

        public ulong NetworkObjectId { get; internal set; }

        public ulong OwnerClientId { get; internal set; }

        /// <summary>
        /// True while spawned and owned by the local client (on a server, the server's id).
        /// </summary>
        public bool IsOwner => m_spawned && m_manager != null && m_manager.IsListening && OwnerClientId == m_manager.LocalClientId;

        /// <summary>
        /// Spawns it, owned by the server.
        /// </summary>
        public void Spawn()
        {
            NetworkManager nm = NetworkManager.Singleton;
            if (nm == null)
            {
                Debug.LogError("[Netcode] No NetworkManager to spawn " + name);
                return;
            }
            nm.Spawn(this, nm.ServerClientId, false);
        }

        /// <summary>
        /// Spawns it, owned by that client.
        /// </summary>
        public void SpawnWithOwnership(ulong clientId)
        {
            NetworkManager nm = NetworkManager.Singleton;
            if (nm == null)
            {
                Debug.LogError("[Netcode] No NetworkManager to spawn " + name);
                return;
            }
            nm.Spawn(this, clientId, false);
        }

        private void OnDestroy()
        {
            if (m_spawned && m_manager != null)
            {
                m_manager.Forget(this);
            }
            m_spawned = false;
        }
    }
}
