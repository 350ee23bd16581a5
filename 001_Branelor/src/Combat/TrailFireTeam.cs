using System;

namespace Branelor.Combat
{
    /// <summary>
    /// Marks a member of the trail fire team.
    /// </summary>
    [Serializable]
    public struct TrailFireTeam : IEntityComponent
    {
    }
}
