// Stands in for MLAPI.Serialization.INetworkSerializable: a type that writes and reads itself for RPCs.
namespace MLAPI.Serialization
{
    /// <summary>
    /// A type that serializes its fields through a NetworkSerializer.
    /// </summary>
    public interface INetworkSerializable
    {
        void NetworkSerialize(NetworkSerializer serializer);
    }
}
