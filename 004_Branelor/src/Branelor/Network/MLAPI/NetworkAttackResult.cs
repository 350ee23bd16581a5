/*
 * Adapts the simulation's attack result record to MLAPI serialization. Scalar fields are
 * serialized directly, and the impact location and surface normal pass through the Vector3 wrapper
 * and are copied back afterwards.
 */
using System;
using MLAPI.Serialization;

namespace Branelor.Network.MLAPI
{
    [Serializable]
    public struct NetworkAttackResult : global::MLAPI.Serialization.INetworkSerializable
    {
        public Network.NetworkAttackResult data;

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            // Reading and writing both run this method, so the field order here is the wire
            // layout; adding or reordering a field changes it for every peer.
            serializer.Serialize(ref data.attacker);
            serializer.Serialize(ref data.receiver);
            serializer.Serialize(ref data.damage);
            serializer.Serialize(ref data.health);
            serializer.Serialize(ref data.weaponSlot);
            serializer.Serialize(ref data.numAttacks);
            serializer.Serialize(ref data.isHit);
            serializer.Serialize(ref data.isSuppressive);
            serializer.Serialize(ref data.isReceiverNetworked);
            serializer.Serialize(ref data.id);


            // Convert, serialize, then copy back: on a read, the copy-back is what stores the
            // received vector in data.
            Vector3 location = (Vector3)data.attackImpactLocation;
            location.NetworkSerialize(serializer);
            data.attackImpactLocation = location.data;

            Vector3 normal = (Vector3)data.attackImpactSurfaceNormal;
            normal.NetworkSerialize(serializer);
            data.attackImpactSurfaceNormal = normal.data;
        }
    }
}
