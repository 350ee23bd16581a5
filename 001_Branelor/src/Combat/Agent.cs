using System;

namespace Branelor.Combat
{
    /// <summary>
    /// Marks an entity as an agent that takes part in combat.
    /// </summary>
    [Serializable]
    public struct Agent : IEntityComponent
    {
    }
}
