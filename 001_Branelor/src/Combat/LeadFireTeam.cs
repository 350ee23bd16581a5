using System;

namespace Branelor.Combat
{
    /// <summary>
    /// Marks a member of the lead fire team.
    /// </summary>
    [Serializable]
    public struct LeadFireTeam : IEntityComponent
    {
    }
}
