using System;

namespace Branelor.Combat
{
    /// <summary>
    /// Marks a civilian entity.
    /// </summary>
    [Serializable]
    public struct Civilian : IEntityComponent
    {
    }
}
