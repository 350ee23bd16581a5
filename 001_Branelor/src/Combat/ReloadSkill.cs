/*
 * Skill giving a reload duration for one WeaponType, also usable as a component.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct ReloadSkill : IEntityComponent, ISkill
    {
        public WeaponType weapon;
        public float duration;
    }
}
