using System;

namespace Branelor.Combat
{
    /// <summary>
    /// Marks an entity of the opposing force.
    /// </summary>
    [Serializable]
    public struct Opfor : IEntityComponent
    {
    }
}
