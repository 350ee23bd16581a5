// Stands in for MLAPI.NetworkVariable.NetworkVariable<T>: a value shared by a network object's peers.
using System;
using UnityEngine;

namespace MLAPI.NetworkVariable
{
    /// <summary>
    /// A synchronised value. In this process every peer reads the one value. Once its behaviour is spawned, a write
    /// needs Settings.WritePermission (ServerOnly: the server; OwnerOnly: the owner; Everyone): a refused write is
    /// logged and leaves the value. Before spawning, any write is taken.
    /// </summary>
    [Serializable]
    public class NetworkVariable<T> : INetworkVariableBinding
    {
        public NetworkVariableSettings Settings = new NetworkVariableSettings();

        [SerializeField]
        private T m_value;

        [NonSerialized]
        private NetworkBehaviour m_behaviour;

        public NetworkVariable()
        {
        }

        public NetworkVariable(NetworkVariableSettings settings, T value)
        {
            Settings = settings;
            m_value = value;
        }

        public T Value
        {
            get { return m_value; }
            set
            {
                if (!CanWrite())
                {
                    Debug.LogWarning("[Netcode] This peer may not write the NetworkVariable<" + typeof(T).Name + "> of " +
                        m_behaviour.name + " (" + Settings.WritePermission + ")");
                    return;
                }
                m_value = value;
            }
        }

        private bool CanWrite()
        {
            if (m_behaviour == null || m_behaviour.m_networkObject == null || !m_behaviour.m_networkObject.m_spawned)
            {
                return true;
            }
            switch (Settings.WritePermission)
            {
                case NetworkVariablePermission.ServerOnly:
                    return m_behaviour.isServer;
                case NetworkVariablePermission.OwnerOnly:
                    return m_behaviour.IsOwner;
                default:
                    return true;
            }
        }

        void INetworkVariableBinding.Bind(NetworkBehaviour behaviour)
        {
            m_behaviour = behaviour;
        }
    }
}
