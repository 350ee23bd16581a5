/*
 * Menu-only subclass exposing DurabilityBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Durability")]
    public class DurabilityBootstrapWrapper : DurabilityBootstrap { }
}
