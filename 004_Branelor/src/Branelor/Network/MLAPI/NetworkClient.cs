/*
 * Serializable MLAPI wrapper for a client's ID and display name, with implicit conversions both
 * ways so the plain record and the wrapper can be used interchangeably.
 */
using System;
using MLAPI.Serialization;

namespace Branelor.Network.MLAPI
{
    [Serializable]
    public struct NetworkClient : global::MLAPI.Serialization.INetworkSerializable
    {
        public Network.NetworkClient data;

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            serializer.Serialize(ref data.ID);
            serializer.Serialize(ref data.displayName);
        }

        public static implicit operator NetworkClient(Network.NetworkClient inbound)
        {
            return new NetworkClient()
            {
                data = inbound
            };
        }

        /// <summary>
        /// Returns the wrapped record itself; no fields are rebuilt.
        /// </summary>
        public static implicit operator Network.NetworkClient(NetworkClient inbound)
        {
            return inbound.data;
        }
    }
}
