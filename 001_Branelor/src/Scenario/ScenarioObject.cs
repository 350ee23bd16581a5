/*
 * Serializable entry of Scenario.objects holding name, integer simulation ID, position, rotation,
 * shape, size and type.
 */
using Branelor.Math;
using System;

namespace Branelor.Scenario
{
    [Serializable]
    public struct ScenarioObject
    {
        public string name;
        public int simulationID;
        public Vector3 position;
        public Vector3 rotation;
        public Shape shape;
        public Vector3 size;
        public ScenarioEntityType type;
    }
}
