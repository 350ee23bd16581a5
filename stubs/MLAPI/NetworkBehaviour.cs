// Stands in for MLAPI.NetworkBehaviour: a script on a network object, told when its object is spawned.
using System;
using System.Reflection;
using MLAPI.NetworkVariable;
using UnityEngine;

namespace MLAPI
{
    /// <summary>
    /// Base of network scripts. Until its NetworkObject is spawned it has no id and is not owned. On spawn, its
    /// NetworkVariable fields learn their behaviour (for write permissions) and NetworkStart is called.
    /// [ServerRpc] and [ClientRpc] methods are plain calls in this process.
    /// </summary>
    public class NetworkBehaviour : MonoBehaviour
    {
        [NonSerialized]
        internal NetworkObject m_networkObject;

        public NetworkManager NetworkManager => m_networkObject != null && m_networkObject.m_manager != null
            ? m_networkObject.m_manager
            : NetworkManager.Singleton;

        public bool IsOwner => m_networkObject != null && m_networkObject.IsOwner;

        public ulong NetworkObjectId => m_networkObject != null ? m_networkObject.NetworkObjectId : 0;

        public ulong OwnerClientId => m_networkObject != null ? m_networkObject.OwnerClientId : 0;

        internal bool isServer => NetworkManager != null && NetworkManager.IsServer;

        /// <summary>
        /// Called when its NetworkObject is spawned.
        /// </summary>
        public virtual void NetworkStart()
        {
        }

        internal void Bind(NetworkObject nob)
        {
            m_networkObject = nob;
            for (Type t = GetType(); t != null && t != typeof(NetworkBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.GetValue(this) is INetworkVariableBinding variable)
                    {
                        variable.Bind(this);
                    }
                }
            }
        }
    }
}
