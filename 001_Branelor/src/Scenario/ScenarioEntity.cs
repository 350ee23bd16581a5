/*
 * Serializable component that gives an entity its scenario type and shape.
 */
using Branelor.Math;
using System;

namespace Branelor.Scenario
{
    [Serializable]
    public struct ScenarioEntity : IEntityComponent
    {
        public ScenarioEntityType type;
        public Shape shape;
    }
}
