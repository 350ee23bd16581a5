/*
 * Wraps a movement location ID for MLAPI network serialization, with implicit conversions both
 * ways so either type can stand in for the other.
 */
using MLAPI.Serialization;

namespace Branelor.Network.MLAPI
{
    [System.Serializable]
    public struct LocationID: INetworkSerializable
    {
        public Branelor.Movement.LocationID data;
        public void NetworkSerialize(global::MLAPI.Serialization.NetworkSerializer serializer)
        {
            // Only the inner value crosses the network; passing it by ref lets this one call both
            // write and read it.
            serializer.Serialize(ref data.value);
        }
        public static implicit operator LocationID(Branelor.Movement.LocationID loc)
        {
            return new LocationID() { data = loc };
        }
        public static implicit operator Branelor.Movement.LocationID(LocationID loc)
        {
            return new Branelor.Movement.LocationID(){value = loc.data.value};
        }
    }
}
