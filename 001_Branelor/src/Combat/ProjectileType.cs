/*
 * Kind of projectile a Weapon fires; Bullet is 0 and the default.
 */
using UnityEngine;

namespace Branelor.Combat
{
    public enum ProjectileType
    {
        Bullet,
        Missile,
        Beam
    }
}
