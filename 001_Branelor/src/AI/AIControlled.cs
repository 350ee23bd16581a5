using System;

namespace Branelor.AI
{
    /// <summary>
    /// Marks an entity whose actions the AI systems control.
    /// </summary>
    [Serializable]
    public struct AIControlled : IEntityComponent
    {
    }
}
