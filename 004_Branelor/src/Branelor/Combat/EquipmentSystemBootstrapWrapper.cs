/*
 * Menu-only subclass exposing EquipmentSystemBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Equipment System")]
    public class EquipmentSystemBootstrapWrapper : EquipmentSystemBootstrap { }
}
