/*
 * Adapts the simulation's attack record to MLAPI serialization. The attacker, weapon slot and
 * attack count are serialized directly, and the trajectory goes through the Ray wrapper.
 */
using System;
using MLAPI.Serialization;

namespace Branelor.Network.MLAPI
{
    [Serializable]
    public struct NetworkAttack : global::MLAPI.Serialization.INetworkSerializable
    {
        public Network.NetworkAttack data;

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            serializer.Serialize(ref data.attacker);
            serializer.Serialize(ref data.weaponSlot);
            serializer.Serialize(ref data.numAttacks);

            // The trajectory is serialized through a local wrapper and then assigned back; without
            // the write-back, a read would leave data.trajectory unchanged.
            Ray trajectory = data.trajectory;
            trajectory.NetworkSerialize(serializer);
            data.trajectory = trajectory;
        }
    }
}
