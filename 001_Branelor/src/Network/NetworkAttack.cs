/*
 * Network form of Attack: attacker by ulong id, weapon by equipment slot index.
 */
using UnityEngine;
using Branelor.Combat;

namespace Branelor.Network
{
    [System.Serializable]
    public struct NetworkAttack
    {
        public ulong attacker;
        public int weaponSlot;

        public Ray trajectory;
        public int numAttacks;
    }
}
