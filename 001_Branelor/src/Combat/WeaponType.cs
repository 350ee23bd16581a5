/*
 * Weapon models; ReloadSkill ties a reload duration to one of them.
 */
using BRANELOR.API;

namespace Branelor.Combat
{
    public enum WeaponType
    {
        M4,
        AK47,
        AK74,
        M249,
        Grenade_Launcher,
    }
}
