/*
 * Menu-only subclass exposing SuppressionBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Suppression")]
    public class SuppressionBootstrapWrapper : SuppressionBootstrap { }
}
