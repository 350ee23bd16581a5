using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class EquipmentSlotBootstrap : EntityDataBootstrap<EquipmentSlot> {}
}
