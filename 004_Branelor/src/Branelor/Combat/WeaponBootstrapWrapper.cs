/*
 * Menu-only subclass exposing WeaponBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Weapon")]
    public class WeaponBootstrapWrapper : WeaponBootstrap { }
}
