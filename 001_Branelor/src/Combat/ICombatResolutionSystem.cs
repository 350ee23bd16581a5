/*
 * Resolves one Attack into an AttackResult describing what the shot did.
 */
using BRANELOR.API;

namespace Branelor.Combat
{
    public interface ICombatResolutionSystem : IBaseSystem
    {
        AttackResult ResolveWeaponFire(Attack attack);
    }
}
