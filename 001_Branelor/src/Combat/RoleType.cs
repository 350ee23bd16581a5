/*
 * Roles a unit can take; None is 0 and the default.
 */
namespace Branelor.Combat
{
    public enum RoleType
    {
        None,
        InsurgentLeader,
        Insurgent,
        SquadLeader,
        TeamLeader,
        Rifleman,
        Grenadier,
        AutomaticRifleman,
    }
}
