/*
 * Serializable malfunction state for the item in an owner's slot, with a duration.
 */
using System;

namespace Branelor.Network
{
    [Serializable]
    public struct NetworkEquipmentMalfunction
    {
        public ulong owner;
        public int itemSlot;
        public bool isMalfunctioned;
        public float duration;
    }
}
