/*
 * Tracks which items each owner entity carries and in which integer slot, with lookups from owner
 * to item, item to slot and item to owner.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    public interface IEquipmentSystem : IBaseSystem
    {
        // Equipment
        int Equip (Entity owner, Entity item);
        /// <summary>
        /// Both Equip overloads return an int, the same slot index GetItemSlot returns and
        /// GetItemFromSlot accepts.
        /// </summary>
        int Equip (Entity owner, Entity item, EquipmentSlot slot);
        void Unequip (Entity owner, Entity item);

        // Items
        bool HasItem(Entity owner, Entity item);
        bool HasItem<T>(Entity owner) where T: IItem;

        // Retrievers
        Entity GetItemFromSlot(Entity owner, int slot);
        int GetItemSlot (Entity owner, Entity item);
        Entity GetOwner (Entity item);
        Entity GetItem<T> (Entity owner) where T: IItem;
        Entity[] GetItems (Entity owner);
    }
}
