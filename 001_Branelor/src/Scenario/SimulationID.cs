using System;

namespace Branelor.Scenario
{
    /// <summary>
    /// Entity component with the id that names the entity across the simulation and its peers.
    /// Null (id 0) is the id of an entity that has none.
    /// </summary>
    [Serializable]
    public struct SimulationID : IEntityComponent
    {
        public static readonly SimulationID Null = new SimulationID();

        public int id;

        public static bool operator ==(SimulationID lhs, SimulationID rhs)
        {
            return lhs.id == rhs.id;
        }

        public static bool operator !=(SimulationID lhs, SimulationID rhs)
        {
            return lhs.id != rhs.id;
        }

        public override bool Equals(object obj)
        {
            return obj is SimulationID other && id == other.id;
        }

        public override int GetHashCode()
        {
            return id;
        }
    }
}
