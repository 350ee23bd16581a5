/*
 * Menu-only subclass exposing DefaultCombatResolutionSystemBootstrap in the editor's Add Component
 * menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Default Combat Resolution System")]
    public class DefaultCombatResolutionSystemBootstrapWrapper : DefaultCombatResolutionSystemBootstrap { }
}
