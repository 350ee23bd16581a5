/*
 * Entity component holding an integer slot index, the kind IEquipmentSystem.Equip accepts.
 */
using System;
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct EquipmentSlot : IEntityComponent
    {
        public int value;
    }
}
