/*
 * Serializes an equipment malfunction record for MLAPI in a fixed order: owner, item slot,
 * malfunction state and duration.
 */
using MLAPI.Serialization;

namespace Branelor.Network.MLAPI
{
    public class NetworkEquipmentMalfunction : global::MLAPI.Serialization.INetworkSerializable
    {
        public Network.NetworkEquipmentMalfunction data;

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            serializer.Serialize(ref data.owner);
            serializer.Serialize(ref data.itemSlot);
            serializer.Serialize(ref data.isMalfunctioned);
            serializer.Serialize(ref data.duration);
        }
    }
}
