/*
 * Menu-only subclass exposing CapacityBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Capacity")]
    public class CapacityBootstrapWrapper : CapacityBootstrap { }
}
