/*
 * Weapon item component: its type and projectile kind, plus the safety and up flags that
 * IWeaponActionSystem exposes.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct Weapon : IEntityComponent, IItem
    {
        public WeaponType type;
        public ProjectileType projectileType;
        public bool isSafetyOn;
        public bool isUp;
    }
}
