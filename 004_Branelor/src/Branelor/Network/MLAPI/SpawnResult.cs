/*
 * Carries a CreateNetworkEntityEvent plus the assigned networkID over MLAPI as the answer to a
 * spawn. NetworkSerialize sends path, owner ID, networkID and role directly, then position,
 * rotation, team, simulation ID and location ID through their wrapper structs, writing each copy
 * back into data so a read fills the event. ToString lists the event fields for logging.
 */
using MLAPI.Serialization;
using MLAPI.Messaging;

using Branelor.Combat;
using Branelor.Events;
using Branelor.Movement;
using Branelor.Scenario;

namespace Branelor.Network.MLAPI
{
    public struct SpawnResult : INetworkSerializable
    {
        public CreateNetworkEntityEvent data;
        public ulong networkID;

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            // Read and write share this order; networkID sits third, where SpawnRequest has the
            // owner's display name, so the two layouts differ and the display name is not carried
            // here.
            serializer.Serialize(ref data.networkEntityPath); 
            serializer.Serialize(ref data.owner.ID);
            serializer.Serialize(ref networkID);
            serializer.Serialize(ref data.role);

            Vector3 downPos = data.position;
            downPos.NetworkSerialize(serializer);
            data.position = downPos.data;

            Quaternion downRot = data.rotation;
            downRot.NetworkSerialize(serializer);
            data.rotation = downRot.data;

            Team downTeam = data.team;
            downTeam.NetworkSerialize(serializer);
            data.team = downTeam;

            SimulationID simID = data.simID;
            simID.NetworkSerialize(serializer);
            data.simID = simID;

            LocationID locID = data.locID;
            locID.NetworkSerialize(serializer);
            data.locID = locID;
        }

        /// <summary>
        /// Role and networkID are serialized but left out of this text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[Owner {0}] [SpawnType {1}] [Position {2}] [Rotation {3}] [Team {4} {5}] [SimID {6}] [LocID {7}]",
                data.owner.ID,
                data.networkEntityPath,
                data.position,
                data.rotation,
                data.team.id,
                data.team.force,
                data.simID.id,
                data.locID.value);
        }
    }
}
