/*
 * Computes a damage value for an attacker and weapon, optionally also taking a specific target
 * into account.
 */
using BRANELOR.API;

namespace Branelor.Combat
{
    public interface IDamageCalculationSystem : IBaseSystem
    {
        float CalculateDamage(Entity attacker, Entity weapon);
        float CalculateDamage(Entity attacker, Entity weapon, Entity target);
    }
}
