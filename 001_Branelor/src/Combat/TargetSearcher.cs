using System;

namespace Branelor.Combat
{
    /// <summary>
    /// Marks an entity that searches for targets by itself.
    /// </summary>
    [Serializable]
    public struct TargetSearcher : IEntityComponent
    {
    }
}
