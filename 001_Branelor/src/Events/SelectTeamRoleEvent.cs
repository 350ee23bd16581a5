/*
 * Payload carrying a chosen team and RoleType.
 */
using UnityEngine;
using Branelor.Combat;

namespace Branelor.Events
{
    public struct SelectTeamRoleEvent : ISimulationEvent
    {
        public Team team;
        public RoleType role;
    }
}
