/*
 * Network form of AttackResult: attacker and receiver as ulong ids and the weapon as a slot index,
 * with isReceiverNetworked flagging whether the receiver id is a network one.
 */
using BRANELOR.API;
using Branelor.Combat;
using UnityEngine;

namespace Branelor.Network
{
    public struct NetworkAttackResult
    {
        public ulong attacker;
        public int weaponSlot;
        public ulong receiver;
        public bool isReceiverNetworked;

        public Vector3 attackImpactLocation;
        public Vector3 attackImpactSurfaceNormal;
        public float damage;
        public float health;
        public int numAttacks;
        public bool isHit;
        public bool isSuppressive;
        public int id;
    }
}
