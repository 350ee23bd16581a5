using System;

namespace Branelor.Scenario
{
    /// <summary>
    /// Entity component with the id that names the entity across the simulation and its peers.
    /// </summary>
    [Serializable]
    public struct SimulationID : IEntityComponent
    {
        public int id;
    }
}
