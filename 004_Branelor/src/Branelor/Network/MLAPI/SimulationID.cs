/*
 * Wraps a scenario simulation ID so MLAPI can send it: NetworkSerialize moves only the id field
 * through the serializer, in place, and the two implicit conversions let callers hand scenario IDs
 * in and take them back out without naming the wrapper.
 */
using MLAPI.Serialization;
using UnityEngine;
using UnityEngine.Assertions;

namespace Branelor.Network.MLAPI
{
    [System.Serializable] // this is necessary to be passed via RPCs
    public struct SimulationID : INetworkSerializable
    {
        public Branelor.Scenario.SimulationID data;

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            serializer.Serialize(ref data.id);
        }

        public static implicit operator SimulationID(Branelor.Scenario.SimulationID sim)
        {
            return new SimulationID { data = sim };
        }

        public static implicit operator Branelor.Scenario.SimulationID(SimulationID sim)
        {
            // Builds a new scenario ID from id alone, so id is the only field that crosses over.
            return new Branelor.Scenario.SimulationID { id = sim.data.id };
        }
    }
}
