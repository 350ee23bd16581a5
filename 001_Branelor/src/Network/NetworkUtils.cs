/*
 * Converts attacks and attack results between the local form, which refers to entities, and the
 * network form, which refers to network IDs and equipment slot indices. The weapon travels as its
 * slot in the attacker's equipment and is looked up again on the receiving side. The decoded
 * weapon is therefore whatever the attacker holds in that slot there.
 */
using Branelor.Combat;

namespace Branelor.Network
{
    public static class NetworkUtils 
    {
        public static Attack NetworkAttackToAttack(NetworkAttack attack, INetworkSystem networkSystem, IEquipmentSystem equipmentSystem)
        {
            // The attacker is resolved first, since the weapon lookup needs its entity.
            Entity attacker = networkSystem.GetEntityFromNetworkID(attack.attacker);
            Attack temp = new Attack()
            {
                attacker = attacker,
                numAttacks = attack.numAttacks,
                trajectory = attack.trajectory,
                weapon = equipmentSystem.GetItemFromSlot(attacker, attack.weaponSlot)
            };
            return temp;
        }

        /// <summary>
        /// The reverse of NetworkAttackToAttack: the attacker becomes its network ID and the weapon
        /// its slot index.
        /// </summary>
        public static NetworkAttack AttackToNetworkAttack(Attack attack, INetworkSystem networkSystem, IEquipmentSystem equipmentSystem)
        {
            NetworkAttack temp = new NetworkAttack()
            {
                attacker = networkSystem.GetNetworkIDFromEntity(attack.attacker),
                trajectory = attack.trajectory,
                weaponSlot = equipmentSystem.GetItemSlot(attack.attacker, attack.weapon),
                numAttacks = attack.numAttacks
            };
            return temp;
        }

        public static AttackResult NetworkAttackResultToAttackResult(NetworkAttackResult result, INetworkSystem networkSystem, IEquipmentSystem equipmentSystem)
        {
            Entity attacker = networkSystem.GetEntityFromNetworkID(result.attacker);
            Entity receiver = Entity.Null;
            
            // The receiver is only resolved for a hit on a networked entity; otherwise it stays
            // Entity.Null and the receiver ID is not read.
            if (result.isHit && result.isReceiverNetworked)
            {
                receiver = networkSystem.GetEntityFromNetworkID(result.receiver);
            }

            // The weapon is resolved from the attacker's slot even when the attack missed.
            Entity weapon = equipmentSystem.GetItemFromSlot(attacker, result.weaponSlot);
            AttackResult temp = new AttackResult()
            {
                attacker = attacker,
                attackImpactLocation = result.attackImpactLocation,
                attackImpactSurfaceNormal = result.attackImpactSurfaceNormal,
                damage = result.damage,
                health = result.health,
                numAttacks = result.numAttacks,
                isHit = result.isHit,
                isSuppressive = result.isSuppressive,
                receiver = receiver,
                weapon = weapon,
                id = result.id
            };
            return temp;
        }

        public static NetworkAttackResult AttackResultToNetworkAttackResult(AttackResult result, INetworkSystem networkSystem, IEquipmentSystem equipmentSystem)
        {
            bool isReceiverNetworked = networkSystem.IsNetworkEntity(result.receiver);
            // Receivers without a network ID are sent as ulong.MaxValue with isReceiverNetworked
            // false. The flag is set for misses too, and the decoding side also checks isHit
            // before resolving the receiver.
            ulong receiver = ulong.MaxValue;
            if (isReceiverNetworked)
            {
                receiver = networkSystem.GetNetworkIDFromEntity(result.receiver);
            }

            NetworkAttackResult temp = new NetworkAttackResult()
            {
                attacker = networkSystem.GetNetworkIDFromEntity(result.attacker),
                receiver = receiver,
                weaponSlot = equipmentSystem.GetItemSlot(result.attacker, result.weapon),
                numAttacks = result.numAttacks,
                damage = result.damage,
                health = result.health,
                attackImpactLocation = result.attackImpactLocation,
                attackImpactSurfaceNormal = result.attackImpactSurfaceNormal,
                isReceiverNetworked = isReceiverNetworked,
                isHit = result.isHit,
                isSuppressive = result.isSuppressive,
                id = result.id
            };
            return temp;
        }

        /// <summary>
        /// Looks up the item that an owner, given by network ID, holds in the given equipment slot.
        /// </summary>
        public static Entity GetItem(INetworkSystem networkSystem, IEquipmentSystem equipmentSystem, ulong owner, int itemSlot)
        {
            Entity e = networkSystem.GetEntityFromNetworkID(owner);
            return equipmentSystem.GetItemFromSlot(e, itemSlot);
        }
    }
}
