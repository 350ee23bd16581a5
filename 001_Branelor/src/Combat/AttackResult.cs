/*
 * Result returned by ICombatResolutionSystem.ResolveWeaponFire, echoing the Attack's attacker,
 * weapon and count and adding the receiver and impact details.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct AttackResult
    {
        public Entity attacker;
        public Entity weapon;
        public Entity receiver;
        public Vector3 attackImpactLocation;
        /// <summary>
        /// Normal of the surface struck at attackImpactLocation.
        /// </summary>
        public Vector3 attackImpactSurfaceNormal;
        public bool isHit;
        public bool isSuppressive;
        public float damage;
        public float health;
        public int numAttacks;
        public int id;
    }
}
