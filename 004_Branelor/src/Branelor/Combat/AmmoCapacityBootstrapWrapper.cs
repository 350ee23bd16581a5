/*
 * Menu-only subclass exposing AmmoCapacityBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Ammo Capacity")]
    public class AmmoCapacityBootstrapWrapper : AmmoCapacityBootstrap { }
}
