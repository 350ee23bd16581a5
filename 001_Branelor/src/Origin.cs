using System;

namespace Branelor
{
    /// <summary>
    /// Marks the entity at the origin of the scene.
    /// </summary>
    [Serializable]
    public struct Origin : IEntityComponent
    {
    }
}
