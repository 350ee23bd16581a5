using System;

namespace Branelor.Combat
{
    /// <summary>
    /// Marks an agent played by a human.
    /// </summary>
    [Serializable]
    public struct Human : IEntityComponent
    {
    }
}
