/*
 * Input to ICombatResolutionSystem.ResolveWeaponFire: shooter, weapon, aiming ray and attack
 * count.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct Attack
    {
        public Entity attacker;
        public Entity weapon;
        public Ray trajectory;
        public int numAttacks;
    }
}
