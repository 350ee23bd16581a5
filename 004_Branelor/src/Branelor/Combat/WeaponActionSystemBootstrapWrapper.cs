/*
 * Menu-only subclass exposing WeaponActionSystemBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Weapon Action System")]
    public class WeaponActionSystemBootstrapWrapper : WeaponActionSystemBootstrap { }
}
