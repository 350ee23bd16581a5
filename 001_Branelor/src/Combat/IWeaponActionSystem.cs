/*
 * Drives a weapon entity's state: firing and attack timing, reloading, malfunction and repair,
 * loaded ammunition, safety and the up flag.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    public interface IWeaponActionSystem : IBaseSystem
    {
        float defaultReloadTime { get; set; }

        bool CanFire(Entity weapon);
        void Fire(Entity weapon);
        /// <summary>
        /// Reload and Repair take either a skill component, which carries a duration field, or a
        /// duration directly.
        /// </summary>
        void Reload(Entity weapon, ReloadSkill skill);
        void Reload(Entity weapon, float duration);
        bool IsAttackTimerReady(Entity weapon);
        bool IsReloading(Entity weapon);
        void Malfunction(Entity weapon);
        void Malfunction(Entity weapon, float duration);
        bool IsMalfunctioned(Entity weapon);

        void Repair(Entity weapon, RepairSkill skill);
        void Repair(Entity weapon, float duration);
        bool IsRepairing(Entity weapon);

        int GetNumLoadedRounds(Entity weapon);
        Pair<int, int> DischargeLoadedRounds(Entity weapon, int shotsFired);

        void StartWeaponAttackTimer(Entity weapon);

        void ResetAllAmmo();

        /// <summary>
        /// Counterparts of the Weapon component's isSafetyOn and isUp fields; each Toggle method
        /// returns a bool, as the Is methods do.
        /// </summary>
        bool IsSafetyOn(Entity weapon);
        void SetSafetyOn(Entity weapon, bool on);
        bool ToggleSafety(Entity weapon);

        bool IsUp(Entity weapon);
        void SetUp(Entity weapon, bool up);
        bool ToggleUp(Entity weapon);
    }
}
