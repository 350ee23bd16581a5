/*
 * Wraps a combat team so MLAPI can send it: NetworkSerialize moves id and then force through the
 * serializer in place, and implicit conversions turn combat teams into the wrapper and back, as
 * SpawnRequest and SpawnResult do.
 */
using MLAPI.Serialization;
using UnityEngine;
using UnityEngine.Assertions;

namespace Branelor.Network.MLAPI
{
    [System.Serializable] // this is necessary to be passed via RPCs
    public struct Team : INetworkSerializable
    {
        public Branelor.Combat.Team data;

        /// <summary>
        /// Wrapped form of the combat team's Null value.
        /// </summary>
        public static Team Null = new Team { data = Branelor.Combat.Team.Null };

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            // id then force is the wire order; both read and write use it.
            serializer.Serialize(ref data.id);
            serializer.Serialize(ref data.force);
        }

        public static implicit operator Team(Branelor.Combat.Team team)
        {
            return new Team { data = team };
        }

        public static implicit operator Branelor.Combat.Team(Team team)
        {
            // Copies id and force only into a new combat team.
            return new Branelor.Combat.Team { id = team.data.id, force = team.data.force };
        }
    }
}
