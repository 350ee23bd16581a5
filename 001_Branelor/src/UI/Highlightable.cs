using System;

namespace Branelor.UI
{
    /// <summary>
    /// Marks an entity that a raycast may highlight.
    /// </summary>
    [Serializable]
    public struct Highlightable : IEntityComponent
    {
    }
}
