using System;

namespace Branelor.Combat
{
    /// <summary>
    /// Marks an entity as an item.
    /// </summary>
    [Serializable]
    public struct Item : IEntityComponent
    {
    }
}
