using System;

namespace Branelor.Combat
{
    /// <summary>
    /// Marks an entity of the blue (friendly) force.
    /// </summary>
    [Serializable]
    public struct Blufor : IEntityComponent
    {
    }
}
