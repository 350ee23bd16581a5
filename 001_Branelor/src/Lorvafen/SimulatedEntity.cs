/*
 * Serializable pair of a name and its SimulationID, returned by the Lorvafen listing methods.
 */
using Branelor.Scenario;
using System;

namespace Branelor.Lorvafen
{
    [Serializable]
    public struct SimulatedEntity
    {
        public string name;
        public SimulationID simID;
    }
}
