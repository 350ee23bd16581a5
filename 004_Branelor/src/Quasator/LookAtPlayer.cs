using System;
using Branelor;

namespace Quasator
{
    /// <summary>
    /// Marks an entity that turns to look at the local player's avatar once it spawns.
    /// </summary>
    [Serializable]
    public struct LookAtPlayer : IEntityComponent
    {
    }
}
