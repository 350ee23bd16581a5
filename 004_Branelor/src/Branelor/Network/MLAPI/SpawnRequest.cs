/*
 * Carries a CreateNetworkEntityEvent over MLAPI as a spawn request. NetworkSerialize passes the
 * entity path, owner ID and display name, and role straight to the serializer, then sends
 * position, rotation, team, simulation ID and location ID through their MLAPI wrapper structs,
 * copying each one back into data so values read from the stream land in the event. ToString
 * formats the same fields for logging.
 */
using MLAPI.Serialization;
using MLAPI.Messaging;

using Branelor.Combat;
using Branelor.Events;
using Branelor.Movement;
using Branelor.Network.MLAPI;
using Branelor.Scenario;

namespace Branelor.Network.MLAPI
{
    public class SpawnRequest : INetworkSerializable
    {
        public CreateNetworkEntityEvent data;

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            // The same sequence runs for writing and reading, so it is the wire layout: reordering
            // or inserting a field changes what every peer expects.
            serializer.Serialize(ref data.networkEntityPath);
            serializer.Serialize(ref data.owner.ID);
            serializer.Serialize(ref data.owner.displayName);
            serializer.Serialize(ref data.role);

            // Inside this namespace Vector3 names the MLAPI wrapper, built here by implicit
            // conversion; it is a copy, so without assigning downPos.data back a read would be
            // lost.
            Vector3 downPos = data.position;
            downPos.NetworkSerialize(serializer);
            data.position = downPos.data;

            Quaternion downRot = data.rotation;
            downRot.NetworkSerialize(serializer);
            data.rotation = downRot.data;

            Team downTeam = data.team;
            downTeam.NetworkSerialize(serializer);
            // Assigned back through the wrapper's implicit conversion, which copies id and force.
            data.team = downTeam;

            SimulationID simID = data.simID;
            simID.NetworkSerialize(serializer);
            data.simID = simID;

            LocationID locID = data.locID;
            locID.NetworkSerialize(serializer);
            data.locID = locID;
        }

        public override string ToString()
        {
            return string.Format("[Owner {0}] [SpawnType {1}] [Position {2}] [Rotation {3}] [Team {4} {5}] [Sim ID {6}] [Role {7}] [Loc ID {8}]",
                data.owner.ID,
                data.networkEntityPath,
                data.position,
                data.rotation,
                data.team.id,
                data.team.force,
                data.simID.id,
                data.role,
                data.locID.value);
        }
    }
}
