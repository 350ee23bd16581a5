/*
 * Menu-only subclass exposing HumanBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Human")]
    public class HumanBootstrapWrapper : HumanBootstrap { }
}
