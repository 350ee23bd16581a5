/*
 * Menu-only subclass exposing EquipmentSlotBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/EquipmentSlot")]
    public class EquipmentSlotBootstrapWrapper : EquipmentSlotBootstrap { }
}
